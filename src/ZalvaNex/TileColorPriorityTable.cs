/*
 * Indexes TileColorPriority rows by TileColor. The constructor gives the base a Custom key kind
 * tied to the TileColor enum and registers the two int columns. Every lookup converts the enum to
 * its name before reading the string-keyed m_data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileColorPriorityTable : TableBase
    {
        public TileColorPriorityTable(Func<string, RowBase> rowFactory)
          : base(TileColorPrioritySchema.TableName, KeyType.Custom, typeof(TelleFen.TileColor), rowFactory)
        {
            var fieldCache_TileColorPriority = new Dictionary<string, FieldBase>();
            fieldCache_TileColorPriority.Add(TileColorPrioritySchema.FieldchangeColorOrder, new FieldBase(TileColorPrioritySchema.FieldchangeColorOrder, FieldType.Int, false, null));
            fieldCache_TileColorPriority.Add(TileColorPrioritySchema.Fieldpriority, new FieldBase(TileColorPrioritySchema.Fieldpriority, FieldType.Int, false, null));
            m_fields = fieldCache_TileColorPriority;
        }

        public TileColorPriority GetByKey(TelleFen.TileColor key)
        {
            // TileColor.Red becomes "Red" through ToString, while an enum value with no defined
            // name becomes its number as text, for example "7".
            return m_data[key.ToString()] as TileColorPriority;
        }

        public bool TryGetByKey(TelleFen.TileColor key, out TileColorPriority row)
        {
            row = null;
            if (m_data.ContainsKey(key.ToString()))
            {
                row = m_data[key.ToString()] as TileColorPriority;
                return row != null;
            }
            return false;
        }

        public Dictionary<TelleFen.TileColor, TileColorPriority> GetRows()
        {
            // Enum.Parse rebuilds each key from its stored name and throws ArgumentException for a
            // string that names no TileColor member. The value cast throws for a row of another
            // type.
            return m_data.ToDictionary(entry => (TelleFen.TileColor)Enum.Parse(typeof(TelleFen.TileColor), entry.Key), entry => (TileColorPriority)entry.Value);
        }
    }
}
