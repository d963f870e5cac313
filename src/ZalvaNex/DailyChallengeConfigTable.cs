/*
 * Describes the DailyChallengeConfig table: it is string-keyed, and its eight-entry field map
 * records each column's type and, for the two list columns, the table their keys point to. It also
 * provides typed lookups over the rows that the base class holds in m_data and builds through the
 * supplied row factory. GetByKey and TryGetByKey use as-casts, so a row of the wrong type comes
 * back null. GetRows uses a hard cast and throws instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using ZalvaNex;

namespace ZalvaNex
{
    //-----------------------------------------
    // table
    public class DailyChallengeConfigTable : TableBase
    {
        public DailyChallengeConfigTable( Func<string,RowBase> rowFactory ) : base( DailyChallengeConfigSchema.TableName, KeyType.StringType, null, rowFactory  )
        {
            // priceTiers and streaks are the only entries flagged true with a target table named,
            // matching the two getters that resolve keys through GameDB. Every other column is a
            // plain Boolean or Integer.
            m_fields = new Dictionary<string, FieldBase>()
            {
                {DailyChallengeConfigSchema.FieldisEndGame, new FieldBase(DailyChallengeConfigSchema.FieldisEndGame, FieldType.Boolean, false, null)},
                {DailyChallengeConfigSchema.FieldisEvent, new FieldBase(DailyChallengeConfigSchema.FieldisEvent, FieldType.Boolean, false, null)},
                {DailyChallengeConfigSchema.FieldmaxLevelToAdd, new FieldBase(DailyChallengeConfigSchema.FieldmaxLevelToAdd, FieldType.Integer, false, null)},
                {DailyChallengeConfigSchema.FieldmaxLevelToShow, new FieldBase(DailyChallengeConfigSchema.FieldmaxLevelToShow, FieldType.Integer, false, null)},
                {DailyChallengeConfigSchema.FieldminLevelToAdd, new FieldBase(DailyChallengeConfigSchema.FieldminLevelToAdd, FieldType.Integer, false, null)},
                {DailyChallengeConfigSchema.FieldminLevelToShow, new FieldBase(DailyChallengeConfigSchema.FieldminLevelToShow, FieldType.Integer, false, null)},
                {DailyChallengeConfigSchema.FieldpriceTiers, new FieldBase(DailyChallengeConfigSchema.FieldpriceTiers, FieldType.List, true, @"DailyChallengePriceConfig")},
                {DailyChallengeConfigSchema.Fieldstreaks, new FieldBase(DailyChallengeConfigSchema.Fieldstreaks, FieldType.List, true, @"DailyChallengeStreak")}
            };
        }
        public DailyChallengeConfig GetByKey(string key)
        {
            // There is no presence check here, so a missing key behaves as m_data's indexer does.
            // Use TryGetByKey when the key may be absent.
            return m_data[key] as DailyChallengeConfig;
        }
        public bool TryGetByKey(string key, out DailyChallengeConfig row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as DailyChallengeConfig;
                // A present key whose row is not a DailyChallengeConfig still gives false.
                return row != null;
            }
            return false;
        }
        public Dictionary<string, DailyChallengeConfig> GetRows()
        {
            // Copies all entries into a new dictionary on each call, so changes to the result do
            // not reach m_data.
            return m_data.ToDictionary(entry => (string)entry.Key, entry => (DailyChallengeConfig)entry.Value);
        }
    }
}
