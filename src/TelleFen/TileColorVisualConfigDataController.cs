/*
 * Converts TileColorVisualConfig rows into TileColorVisualConfigData: the colour parsed from the
 * row name, a texture path, material paths for the change-colour and destroy-colour looks, and a
 * change-colour thumbnail. Lookups parse the string id into the TileColor key of the table. Rows
 * re-keys the table by colour name so the base GetValues and GetDBIds can use string ids.
 */
using System.Collections.Generic;
using System.Linq;

namespace TelleFen
{
    public class TileColorVisualConfigDataController : DataController<TileColorVisualConfigData, ZalvaNex.TileColorVisualConfig>
    {
        public override TileColorVisualConfigData Convert(ZalvaNex.TileColorVisualConfig dbData)
        {
            TileColorVisualConfigData data = null;
            if (dbData != null)
            {
                data = new TileColorVisualConfigData();
                // Rows are keyed by the TileColor name.
                System.Enum.TryParse(dbData.Name, out data.colorId);
                data.textureResourcePath = dbData.textureResourcePathVal;
                data.changeColorMaterialResourcePath = dbData.changeColorMaterialResVal;
                data.changeColorThumbnail = ThumbnailData.CreateFromThumbnail(dbData.changeColorThumbnailVal);
                data.destroyColorMaterialResourcePath = dbData.destroyColorMaterialResVal;
            }
            return data;
        }

        public override ZalvaNex.TileColorVisualConfig GetById(string id)
        {
            ZalvaNex.TileColorVisualConfig row = null;
            TileColor color;
            // The string overload of Enum.TryParse is case-sensitive, so only exact colour names
            // reach the table; any other id returns null.
            if (gameDB != null && System.Enum.TryParse(id, out color))
            {
                gameDB.TileColorVisualConfigTable.TryGetByKey(color, out row);
            }
            return row;
        }

        public override List<TileColorVisualConfigData> GetValues()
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
        Dictionary<string, ZalvaNex.TileColorVisualConfig> Rows()
        {
            // For a defined colour, ToString gives its member name, the same form GetById parses
            // back.
            return gameDB.TileColorVisualConfigTable.GetRows().ToDictionary(entry => entry.Key.ToString(), entry => entry.Value);
        }

        protected override void AddExtraData(TileColorVisualConfigData data)
        {
        }
    }
}
