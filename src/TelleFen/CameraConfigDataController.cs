/*
 * Maps camera configuration rows from the game database into CameraConfigData objects. GetById
 * looks a row up by key, Convert copies its values under the row name as id, and GetValues and
 * GetIds pass all of the table's rows to the inherited helpers.
 */
using System.Collections.Generic;

namespace TelleFen
{
    public class CameraConfigDataController : DataController<CameraConfigData, ZalvaNex.CameraConfig>
    {
        public override CameraConfigData Convert(ZalvaNex.CameraConfig dbData)
        {
            // Stays null when dbData is null, so callers get null rather than an empty object.
            CameraConfigData data = null;
            if (dbData != null)
            {
                data = new CameraConfigData();
                data.id = dbData.Name;
                data.maxVisibleRows = dbData.maxVisibleRowsVal;
                data.rowsMargin = dbData.rowsMarginVal;
                data.padding = dbData.paddingVal;
                data.rowFocus = dbData.rowFocusVal;
            }
            return data;
        }

        public override ZalvaNex.CameraConfig GetById(string id)
        {
            ZalvaNex.CameraConfig row = null;
            // With no database loaded, row stays null and null is returned instead of throwing.
            if (gameDB != null)
            {
                gameDB.CameraConfigTable.TryGetByKey(id, out row);
            }
            return row;
        }

        public override List<CameraConfigData> GetValues()
        {
            // Returns null, not an empty list, when no database is loaded, so callers must check.
            return gameDB != null ? GetValues(gameDB.CameraConfigTable.GetRows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(gameDB.CameraConfigTable.GetRows()) : null;
        }

        protected override void AddExtraData(CameraConfigData data)
        {
        }
    }
}
