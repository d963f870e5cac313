/*
 * Exposes one row of the daily challenge reward table as typed properties. Every getter rereads
 * GetValue and converts the result with Convert.ChangeType, so nothing is cached. rewardsVal
 * resolves rewardsKeyVal against the MetaReward table of the GameDB given to the constructor.
 */
using System.Collections.Generic;
using System.Linq;

using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex {
  public class DailyChallengeRewardConfig : RowBase {
    private GameDB m_gameDB;

    public DailyChallengeRewardConfig(string key, GameDB gameDB) : base(key) {
      m_gameDB = gameDB;
    }

    public int levelsAmountVal {
      get { return (int)System.Convert.ChangeType(GetValue(DailyChallengeRewardConfigSchema.FieldlevelsAmount), typeof(int)); }
    }

    public bool loopVal {
      get { return (bool)System.Convert.ChangeType(GetValue(DailyChallengeRewardConfigSchema.Fieldloop), typeof(bool)); }
    }

    public int repetitionsVal {
      get { return (int)System.Convert.ChangeType(GetValue(DailyChallengeRewardConfigSchema.Fieldrepetitions), typeof(int)); }
    }

    public List<string> rewardsKeyVal {
      get { return (GetValue(DailyChallengeRewardConfigSchema.Fieldrewards) as List<object>).Select(objVal => (string)System.Convert.ChangeType(objVal, typeof(string))).ToList(); }
    }

    public List<MetaReward> rewardsVal {
      // Keeps one entry per key, in the same order; a null key gives a null entry without a
      // lookup.
      get { return rewardsKeyVal.Select(key => key != null ? m_gameDB.MetaRewardTable.GetByKey(key) : null).ToList(); }
    }
  }
}
