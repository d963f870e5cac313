/*
 * Converts TileColorPriority rows into TileColorPriorityData, reading the row's TileColor from its
 * name. The table is keyed by the TileColor enum, so GetById parses the string id into a colour
 * first. Rows re-keys the table by colour name so that the base GetValues and GetDBIds can work
 * with string ids.
 */
using System.Collections.Generic;
using System.Linq;

namespace TelleFen
{
    public class TileColorPriorityDataController : DataController<TileColorPriorityData, ZalvaNex.TileColorPriority>
    {
        public override TileColorPriorityData Convert(ZalvaNex.TileColorPriority dbData)
        {
            TileColorPriorityData data = null;
            if (dbData != null)
            {
                data = new TileColorPriorityData();
                // Rows are keyed by the TileColor name.
                System.Enum.TryParse(dbData.Name, out data.color);
                data.priority = dbData.priorityVal;
                data.changeColorOrder = dbData.changeColorOrderVal;
            }
            return data;
        }

        public override ZalvaNex.TileColorPriority GetById(string id)
        {
            ZalvaNex.TileColorPriority row = null;
            TileColor color;
            // This TryParse overload is case-sensitive, so an id that differs from a colour name
            // even only in case returns null without touching the table.
            if (gameDB != null && System.Enum.TryParse(id, out color))
            {
                gameDB.TileColorPriorityTable.TryGetByKey(color, out row);
            }
            return row;
        }

        public override List<TileColorPriorityData> GetValues()
        {
            return gameDB != null ? GetValues(Rows()) : null;
        }

        public override List<string> GetIds()
        {
            return gameDB != null ? GetDBIds(Rows()) : null;
        }

        /// <summary>
        /// The table is keyed by TileColor; ids are the colour names.
        /// </summary>
        Dictionary<string, ZalvaNex.TileColorPriority> Rows()
        {
            return gameDB.TileColorPriorityTable.GetRows().ToDictionary(entry => entry.Key.ToString(), entry => entry.Value);
        }

        protected override void AddExtraData(TileColorPriorityData data)
        {
        }
    }
}
