/*
 * Declares the table that holds tile-collector rows under string keys. The constructor passes the
 * base the table name, a DirectLink key kind tied to "StageElement" and the row factory, then
 * registers seven field descriptors and stores them in m_fields. GetByKey and TryGetByKey each
 * return one row from m_data, and GetRows copies every row into a new typed dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileCollectorTable : TableBase
    {
        public TileCollectorTable(Func<string, RowBase> rowFactory)
          : base(TileCollectorSchema.TableName, KeyType.DirectLink, "StageElement", rowFactory)
        {
            // The four enum fields pass true as the third argument and a TileColor or TileType
            // enum type as the fourth. animationConfig names the TileCollectorAnimationConfig
            // table, and the bool and int fields pass null.
            var fieldCache_TileCollector = new Dictionary<string, FieldBase>();
            fieldCache_TileCollector.Add(TileCollectorSchema.FieldanimationConfig, new FieldBase(TileCollectorSchema.FieldanimationConfig, FieldType.Resource, false, "TileCollectorAnimationConfig"));
            fieldCache_TileCollector.Add(TileCollectorSchema.FielddefaultTileColors, new FieldBase(TileCollectorSchema.FielddefaultTileColors, FieldType.Enum, true, typeof(TelleFen.TileColor)));
            fieldCache_TileCollector.Add(TileCollectorSchema.FielddefualtTileTypes, new FieldBase(TileCollectorSchema.FielddefualtTileTypes, FieldType.Enum, true, typeof(TelleFen.TileType)));
            fieldCache_TileCollector.Add(TileCollectorSchema.FielddoublePointTileColor, new FieldBase(TileCollectorSchema.FielddoublePointTileColor, FieldType.Enum, true, typeof(TelleFen.TileColor)));
            fieldCache_TileCollector.Add(TileCollectorSchema.FielddoublePointTileTypes, new FieldBase(TileCollectorSchema.FielddoublePointTileTypes, FieldType.Enum, true, typeof(TelleFen.TileType)));
            fieldCache_TileCollector.Add(TileCollectorSchema.FieldisTileDestroyer, new FieldBase(TileCollectorSchema.FieldisTileDestroyer, FieldType.Bool, false, null));
            fieldCache_TileCollector.Add(TileCollectorSchema.Fieldpoints, new FieldBase(TileCollectorSchema.Fieldpoints, FieldType.Int, false, null));
            m_fields = fieldCache_TileCollector;
        }

		public TileCollector GetByKey(string key)
        {
            // There is no presence check, so an unknown key goes straight to the indexer of
            // m_data. An entry of another row type comes back as null through the as cast.
            return m_data[key] as TileCollector;
        }

        public bool TryGetByKey(string key, out TileCollector row)
        {
            row = null;
            // Presence is checked first, so a missing key returns false with row left null. A
            // present entry that is not a TileCollector also returns false.
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as TileCollector;
                return row != null;
            }
            return false;
        }

        public Dictionary<string, TileCollector> GetRows()
        {
            // This direct cast throws InvalidCastException for an entry of another type, where the
            // other lookups give null. ToDictionary builds a fresh dictionary, so adding or
            // removing entries in it does not change m_data.
            return m_data.ToDictionary(entry => entry.Key, entry => (TileCollector)entry.Value);
        }
    }
}
