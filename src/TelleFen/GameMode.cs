/*
 * Serializable data for game modes. The gameplay variant carries an ordered list of turn ids plus
 * the ids of its win, lose and board-change turns. GameModeStartSystem copies these into the
 * GameplayGameMode component.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    [System.Serializable]
    public class GameModeData : IEnumeration
    {
        public string id;

        public virtual string[] getItemIds()
        {
            return null;
        }
    }

    [System.Serializable]
    public class GameplayGameModeData : GameModeData
    {
        /// <summary>
        /// Order matters here. GameModeStartSystem starts turns[0], and GameModeNextTurnSystem
        /// moves forward by list index.
        /// </summary>
        public List<string> turns;

        public string winTurnId;
        public string loseTurnId;

        public string changeBoardTurnId;

        public override string[] getItemIds()
        {
            return null;
        }
    }
}
