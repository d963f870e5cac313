/*
 * Declares the GameplayGameMode table, whose keys use KeyType.Reference pointing at the "GameMode"
 * table, and its four fields, all references to the "Turn" table. The lookups follow the other
 * tables: as-casts in GetByKey and TryGetByKey and a hard cast in GetRows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNexLogic
{
    public class GameplayGameModeTable : TableBase
    {
        public GameplayGameModeTable(Func<string, RowBase> rowFactory) : base(GameplayGameModeSchema.TableName, KeyType.Reference, "GameMode", rowFactory)
        {
            // turns is the only field given true as the third argument, and GameplayGameMode reads
            // it as a List<object>. It reads the other three as single key strings.
            this.m_fields = new Dictionary<string, FieldBase>()
            {
                {GameplayGameModeSchema.FieldchangeBoardTurn, new FieldBase (GameplayGameModeSchema.FieldchangeBoardTurn, FieldType.Reference, false, "Turn")},
                {GameplayGameModeSchema.FieldloseTurn, new FieldBase (GameplayGameModeSchema.FieldloseTurn, FieldType.Reference, false, "Turn")},
                {GameplayGameModeSchema.Fieldturns, new FieldBase (GameplayGameModeSchema.Fieldturns, FieldType.Reference, true, "Turn")},
                {GameplayGameModeSchema.FieldwinTurn, new FieldBase (GameplayGameModeSchema.FieldwinTurn, FieldType.Reference, false, "Turn")}
            };
        }

        public GameplayGameMode GetByKey(string key)
        {
            return m_data[key] as GameplayGameMode;
        }

        public bool TryGetByKey(string key, out GameplayGameMode row)
        {
            row = null;

            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as GameplayGameMode;
                return row != null;
            }

            return false;
        }

        public Dictionary<string, GameplayGameMode> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (GameplayGameMode)entry.Value);
        }
    }
}
