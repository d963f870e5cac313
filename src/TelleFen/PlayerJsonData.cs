/*
 * Holds player JSON read from the game database. Each PlayerJsonData pairs a row's key with its
 * JSON text, kept as an unparsed string. The controller converts rows, looks them up by key and
 * lists values or ids. Every accessor returns null when gameDB is absent.
 */
using System.Collections.Generic;

namespace TelleFen
{
    [System.Serializable]
    public class PlayerJsonData
    {
        public string id;
        /// <summary>
        /// This is the raw text copied from the row; nothing here parses or checks it.
        /// </summary>
        public string json;
    }

    public class PlayerJsonDataController : DataController<PlayerJsonData, ZalvaNex.PlayerJson>
    {
        public override PlayerJsonData Convert(ZalvaNex.PlayerJson dbData)
        {
            PlayerJsonData result = null;
            if (dbData != null)
            {
                result = new PlayerJsonData();
                result.id = dbData.Name;
                result.json = dbData.jsonVal;
            }
            return result;
        }

        public override ZalvaNex.PlayerJson GetById(string id)
        {
            ZalvaNex.PlayerJson result = null;
            if (gameDB != null)
            {
                gameDB.PlayerJsonTable.TryGetByKey(id, out result);
            }
            return result;
        }

        public override List<PlayerJsonData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.PlayerJsonTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.PlayerJsonTable.GetRows()) : null;
        }

        protected override void AddExtraData(PlayerJsonData data)
        {
        }
    }
}
