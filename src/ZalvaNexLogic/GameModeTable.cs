/*
 * Gives typed access to the GameMode table, which declares no fields, so its rows hold only keys.
 * GetByKey and TryGetByKey cast stored rows with as, and GetRows uses a hard cast into a new
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNexLogic
{
    public class GameModeTable : TableBase
    {
        public GameModeTable(Func<string, RowBase> rowFactory) : base(GameModeSchema.TableName, KeyType.None, null, rowFactory)
        {
            // The empty field map means this table declares no columns at all.
            this.m_fields = new Dictionary<string, FieldBase>()
            {            };
        }

        public GameMode GetByKey(string key)
        {
            return m_data[key] as GameMode;
        }

        public bool TryGetByKey(string key, out GameMode row)
        {
            row = null;

            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as GameMode;
                return row != null;
            }

            return false;
        }

        public Dictionary<string, GameMode> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (GameMode)entry.Value);
        }
    }
}
