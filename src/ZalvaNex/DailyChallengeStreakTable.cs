/*
 * Defines the daily challenge streak table by registering four typed fields and casting stored
 * rows to DailyChallengeStreak. GetByKey indexes m_data directly with no ContainsKey check.
 * TryGetByKey checks first and reports false for a missing key or for a row of another type.
 */
using System.Collections.Generic;
using System.Linq;

using GameDBLibrary;

namespace ZalvaNex {
  public class DailyChallengeStreakTable : TableBase {
    public DailyChallengeStreakTable(System.Func<string, RowBase> rowFactory) : base(DailyChallengeStreakSchema.TableName, default(KeyType), null, rowFactory) {
      m_fields = new Dictionary<string, FieldBase> {
        { DailyChallengeStreakSchema.Fieldindex, new FieldBase(DailyChallengeStreakSchema.Fieldindex, FieldType.Int64) },
        { DailyChallengeStreakSchema.FieldlevelsAmount, new FieldBase(DailyChallengeStreakSchema.FieldlevelsAmount, FieldType.Int64) },
        { DailyChallengeStreakSchema.Fieldloop, new FieldBase(DailyChallengeStreakSchema.Fieldloop, FieldType.Bool) },
        { DailyChallengeStreakSchema.Fieldrewards, new FieldBase(DailyChallengeStreakSchema.Fieldrewards, FieldType.Reference, isArray: true, refTable: "MetaReward") },
      };
    }

    public DailyChallengeStreak GetByKey(string key) {
      return m_data[key] as DailyChallengeStreak;
    }

    public bool TryGetByKey(string key, out DailyChallengeStreak row) {
      row = null;

      if (m_data.ContainsKey(key))
      {
        row = m_data[key] as DailyChallengeStreak;
        return row != null;
      }

      return false;
    }

    public Dictionary<string, DailyChallengeStreak> GetRows() {
      // Builds a new dictionary on each call; unlike the as casts above, this direct cast throws
      // InvalidCastException if any row is not a DailyChallengeStreak.
      return m_data.ToDictionary(entry => entry.Key, entry => (DailyChallengeStreak)entry.Value);
    }
  }
}
