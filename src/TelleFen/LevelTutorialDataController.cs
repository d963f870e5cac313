/*
 * Reads level tutorial rows from gameDB's LevelTutorialTable and maps each one into a
 * LevelTutorialData. Every lookup returns null while gameDB is null.
 */
using System;
using System.Collections.Generic;
using ZalvaNex;
using UnityEngine;

namespace TelleFen
{
    public class LevelTutorialDataController : DataController<LevelTutorialData, LevelTutorial>
    {
        /// <summary>
        /// A null row maps to null. Otherwise the row's Name becomes levelId and the remaining
        /// fields copy across one to one.
        /// </summary>
        public override LevelTutorialData Convert(LevelTutorial dbData)
        {
            LevelTutorialData data = null;
            if (dbData != null)
            {
                data = new LevelTutorialData();
                data.levelId = dbData.Name;
                data.tutorialPath = dbData.tutorialPathVal;
                data.tutorialText = dbData.tutorialTextVal;
                data.autoHide = dbData.autoHideVal;
                data.autoHideTime = dbData.autoHideTimeVal;
            }

            return data;
        }

        /// <summary>
        /// With no gameDB the table is never touched and null comes back; otherwise the result is
        /// whatever TryGetByKey puts out for the id.
        /// </summary>
        public override LevelTutorial GetById(string id)
        {
            LevelTutorial data = null;
            if (gameDB != null)
            {
                gameDB.LevelTutorialTable.TryGetByKey(id, out data);
            }

            return data;
        }

        public override List<LevelTutorialData> GetValues()
        {
            if (gameDB != null)
            {
                return GetValues(gameDB.LevelTutorialTable.GetRows());
            }

            return null;
        }

        public override List<string> GetIds()
        {
            if (gameDB != null)
            {
                return GetDBIds(gameDB.LevelTutorialTable.GetRows());
            }

            return null;
        }
        /// <summary>
        /// Adds nothing beyond what Convert copies.
        /// </summary>
        protected override void AddExtraData(LevelTutorialData data)
        {
        }
    }
}
