/*
 * Maps character animation rows into CharacterAnimationData, copying the levelCompleted,
 * levelFailed, move, moveFailed and moveSuccess values under the row name as id. Key lookup and
 * the whole-table queries go through the game database's CharacterAnimationTable.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class CharacterAnimationDataController : DataController<CharacterAnimationData, ZalvaNex.CharacterAnimation>
    {
        public override CharacterAnimationData Convert(ZalvaNex.CharacterAnimation dbData)
        {
            // Remains null for a null row, so Convert never builds a half-filled object.
            CharacterAnimationData data = null;
            if (dbData != null)
            {
                data = new CharacterAnimationData();
                data.id = dbData.Name;
                data.levelCompleted = dbData.levelCompletedVal;
                data.levelFailed = dbData.levelFailedVal;
                data.move = dbData.moveVal;
                data.moveFailed = dbData.moveFailedVal;
                data.moveSuccess = dbData.moveSuccessVal;
            }
            return data;
        }

        public override ZalvaNex.CharacterAnimation GetById(string id)
        {
            ZalvaNex.CharacterAnimation row = null;
            if (gameDB != null)
            {
                // An unknown id or a missing database both end with a null row.
                gameDB.CharacterAnimationTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<CharacterAnimationData> GetValues()
        {
            // Returns null rather than an empty list when the database is absent.
            return gameDB != null ? GetValues(gameDB.CharacterAnimationTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.CharacterAnimationTable.GetRows()) : null;
        }

        protected override void AddExtraData(CharacterAnimationData data)
        {
        }
    }
}
