/*
 * Converts character rows into CharacterData, copying resourcePath, gameName and thumbnailPath
 * under the row name as id. Every lookup returns null while no database is loaded.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class CharacterDataController : DataController<CharacterData, ZalvaNex.Character>
    {
        public override CharacterData Convert(ZalvaNex.Character dbData)
        {
            // Null input gives null output.
            CharacterData data = null;
            if (dbData != null)
            {
                data = new CharacterData();
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                data.gameName = dbData.gameNameVal;
                data.thumbnailPath = dbData.thumbnailPathVal;
            }
            return data;
        }

        public override ZalvaNex.Character GetById(string id)
        {
            ZalvaNex.Character row = null;
            if (gameDB != null)
            {
                // When the key is absent, row stays null; the found flag is ignored.
                gameDB.CharacterTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<CharacterData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.CharacterTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            // Returns null with no database, which is distinct from a table with no rows.
            return gameDB != null ? GetDBIds(gameDB.CharacterTable.GetRows()) : null;
        }

        protected override void AddExtraData(CharacterData data)
        {
        }
    }
}
