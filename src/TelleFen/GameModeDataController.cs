/*
 * Convert passes the mode row's Name to Create, which checks the gameplay table before the
 * metagame table and builds the matching subclass. Convert then sets the id on whichever object
 * came back. GetById, GetValues and GetIds read GameModeTable and return null when logicDB is not
 * set.
 */
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// A game mode row is extended by the gameplay or metagame row with the same key, which gives its
    /// turns.
    /// </summary>
    public class GameModeDataController : DataController<GameModeData, ZalvaNexLogic.GameMode>
    {
        GameModeData Create(string id)
        {
            // A mode found in neither table still yields a plain GameModeData with no turns, so
            // Convert never returns null for a non-null row.
            GameModeData data = new GameModeData();
            ZalvaNexLogic.GameplayGameMode gameplay;
            ZalvaNexLogic.MetagameGameMode metagame;
            // Gameplay is tried first, so a key present in both tables becomes
            // GameplayGameModeData and its metagame row is ignored.
            if (logicDB.GameplayGameModeTable.TryGetByKey(id, out gameplay))
            {
                data = new GameplayGameModeData
                {
                    turns = gameplay.turnsKeyVal,
                    winTurnId = gameplay.winTurnKeyVal,
                    loseTurnId = gameplay.loseTurnKeyVal,
                    changeBoardTurnId = gameplay.changeBoardTurnKeyVal,
                };
            }
            else if (logicDB.MetagameGameModeTable.TryGetByKey(id, out metagame))
            {
                data = new MetagameGameModeData
                {
                    turns = metagame.turnsKeyVal,
                    initializationTurnId = metagame.InitializationTurnKeyVal,
                };
            }
            return data;
        }

        public override GameModeData Convert(ZalvaNexLogic.GameMode dbData)
        {
            GameModeData data = null;
            if (dbData != null)
            {
                data = Create(dbData.Name);
                // The id is set here rather than in Create, so it lands on whichever subclass
                // Create chose.
                data.id = dbData.Name;
            }
            return data;
        }

        public override ZalvaNexLogic.GameMode GetById(string id)
        {
            ZalvaNexLogic.GameMode row = null;
            if (logicDB != null)
            {
                logicDB.GameModeTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<GameModeData> GetValues()
        {
            return logicDB != null ? GetValues(logicDB.GameModeTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return logicDB != null ? GetDBIds(logicDB.GameModeTable.GetRows()) : null;
        }

        protected override void AddExtraData(GameModeData data)
        {
        }
    }
}
