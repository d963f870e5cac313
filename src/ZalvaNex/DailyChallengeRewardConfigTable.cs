/*
 * Defines the daily challenge reward table: the constructor lists each field with its storage
 * type, and the lookups cast stored rows to DailyChallengeRewardConfig. The base constructor runs
 * first, so m_fields is filled only after it returns. levelsAmount and repetitions are stored as
 * Int64, while the row class narrows them to int, so a stored 3000000000 throws OverflowException.
 */
using System.Collections.Generic;
using System.Linq;

using GameDBLibrary;

namespace ZalvaNex {
  public class DailyChallengeRewardConfigTable : TableBase {
    public DailyChallengeRewardConfigTable(System.Func<string, RowBase> rowFactory) : base(DailyChallengeRewardConfigSchema.TableName, default(KeyType), null, rowFactory) {
      m_fields = new Dictionary<string, FieldBase> {
        { DailyChallengeRewardConfigSchema.FieldlevelsAmount, new FieldBase(DailyChallengeRewardConfigSchema.FieldlevelsAmount, FieldType.Int64) },
        { DailyChallengeRewardConfigSchema.Fieldloop, new FieldBase(DailyChallengeRewardConfigSchema.Fieldloop, FieldType.Bool) },
        { DailyChallengeRewardConfigSchema.Fieldrepetitions, new FieldBase(DailyChallengeRewardConfigSchema.Fieldrepetitions, FieldType.Int64) },
        { DailyChallengeRewardConfigSchema.Fieldrewards, new FieldBase(DailyChallengeRewardConfigSchema.Fieldrewards, FieldType.Reference, isArray: true, refTable: "MetaReward") },
      };
    }

    public DailyChallengeRewardConfig GetByKey(string key) {
      return m_data[key] as DailyChallengeRewardConfig;
    }

    public bool TryGetByKey(string key, out DailyChallengeRewardConfig row) {
      row = null;

      if (m_data.ContainsKey(key))
      {
        row = m_data[key] as DailyChallengeRewardConfig;
        return row != null;
      }

      return false;
    }

    public Dictionary<string, DailyChallengeRewardConfig> GetRows() {
      return m_data.ToDictionary(entry => entry.Key, entry => (DailyChallengeRewardConfig)entry.Value);
    }
  }
}
