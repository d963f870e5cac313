/*
 * Converts pop-up rows from the game database into PopUpData records carrying the row's resource
 * path and pop-up type, and fetches rows by key. A null row converts to null. When no gameDB is
 * loaded, GetById, GetValues and GetIds return null rather than an empty result.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class PopUpDataController : DataController<PopUpData, ZalvaNex.PopUp>
    {
        public override PopUpData Convert(ZalvaNex.PopUp dbData)
        {
            PopUpData data = null;
            if (dbData != null)
            {
                data = new PopUpData();
                data.id = dbData.Name;
                data.resourcePath = dbData.resourcePathVal;
                data.popUpType = dbData.popUpTypeVal;
            }
            return data;
        }

        public override ZalvaNex.PopUp GetById(string id)
        {
            ZalvaNex.PopUp row = null;
            if (gameDB != null)
            {
                gameDB.PopUpTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<PopUpData> GetValues()
        {
            return gameDB != null ? GetValues(gameDB.PopUpTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.PopUpTable.GetRows()) : null;
        }

        protected override void AddExtraData(PopUpData data)
        {
        }
    }
}
