/*
 * Describes the Tile table to TableBase and gives typed access to its rows as Tile objects. Its
 * constructor declares the 15 columns named in TileSchema: two ENUM columns carrying their enum
 * type, seven ID columns carrying the name of the table they refer to, two BOOL, three FLOAT and
 * one STRING. The accessors cast stored rows to Tile.
 */
using System.Linq;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileTable : TableBase
    {
        public TileTable(System.Func<string, RowBase> rowFactory) :
            base(ZalvaNex.TileSchema.TableName, KeyType.STRING, null, rowFactory)
        {
            TileTable self = this;
            m_fields = new Dictionary<string, FieldBase>()
            {
                { TileSchema.Fieldcolor, new FieldBase(TileSchema.Fieldcolor, FieldType.ENUM, false, typeof(TelleFen.TileColor)) },
                { TileSchema.FielddamageConfig, new FieldBase(TileSchema.FielddamageConfig, FieldType.ID, false, "TileDamageConfig") },
                { TileSchema.FieldeffectConfigId, new FieldBase(TileSchema.FieldeffectConfigId, FieldType.ID, false, "TileEffectConfig") },
                { TileSchema.Fieldhealth, new FieldBase(TileSchema.Fieldhealth, FieldType.FLOAT, false, null) },
                { TileSchema.FieldisDetachable, new FieldBase(TileSchema.FieldisDetachable, FieldType.BOOL, false, null) },
                { TileSchema.FieldisDetachableByIsland, new FieldBase(TileSchema.FieldisDetachableByIsland, FieldType.BOOL, false, null) },
                { TileSchema.FieldresourcePath, new FieldBase(TileSchema.FieldresourcePath, FieldType.STRING, false, null) },
                { TileSchema.Fieldscore, new FieldBase(TileSchema.Fieldscore, FieldType.FLOAT, false, null) },
                { TileSchema.FieldscoreConfig, new FieldBase(TileSchema.FieldscoreConfig, FieldType.ID, false, "TileScoreConfig") },
                { TileSchema.FieldshapeId, new FieldBase(TileSchema.FieldshapeId, FieldType.ID, false, "Shape") },
                { TileSchema.FieldsoundConfig, new FieldBase(TileSchema.FieldsoundConfig, FieldType.ID, false, "TileSoundConfig") },
                { TileSchema.Fieldthumbnail, new FieldBase(TileSchema.Fieldthumbnail, FieldType.ID, false, "Thumbnail") },
                { TileSchema.FieldtileMatchConfig, new FieldBase(TileSchema.FieldtileMatchConfig, FieldType.ID, false, "TileMatchConfig") },
                { TileSchema.Fieldtype, new FieldBase(TileSchema.Fieldtype, FieldType.ENUM, false, typeof(TelleFen.TileType)) },
                { TileSchema.FieldvelocityModifier, new FieldBase(TileSchema.FieldvelocityModifier, FieldType.FLOAT, false, null) }
            };
        }

        /// <summary>
        /// This uses as, so a stored row that is not a Tile comes back as null, and there is no
        /// check that the key exists.
        /// </summary>
        public Tile GetByKey(string key)
        {
            return m_data[key] as Tile;
        }

        /// <summary>
        /// row is cleared first; false means either no entry for key or an entry that is not a
        /// Tile.
        /// </summary>
        public bool TryGetByKey(string key, out Tile row)
        {
            row = null;

            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as Tile;
                return (row != null);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// This copies all rows into a new dictionary on each call, and the (Tile) cast throws if
        /// any row has another type.
        /// </summary>
        public Dictionary<string, Tile> GetRows()
        {
            return m_data.ToDictionary( entry => entry.Key, entry => (Tile)entry.Value);
        }
    }
}
