/*
 * Exposes one row of the daily challenge streak table as typed properties, read afresh from
 * GetValue on each access and converted with Convert.ChangeType. rewardsVal maps each key from
 * rewardsKeyVal to a MetaReward row through the GameDB given to the constructor. It keeps the
 * order and leaves null keys as null entries.
 */
using System.Collections.Generic;
using System.Linq;

using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex {
  public class DailyChallengeStreak : RowBase {
    private GameDB m_gameDB;

    public DailyChallengeStreak(string key, GameDB gameDB) : base(key) {
      m_gameDB = gameDB;
    }

    public int indexVal {
      get { return (int)System.Convert.ChangeType(GetValue(DailyChallengeStreakSchema.Fieldindex), typeof(int)); }
    }

    public int levelsAmountVal {
      get { return (int)System.Convert.ChangeType(GetValue(DailyChallengeStreakSchema.FieldlevelsAmount), typeof(int)); }
    }

    public bool loopVal {
      get { return (bool)System.Convert.ChangeType(GetValue(DailyChallengeStreakSchema.Fieldloop), typeof(bool)); }
    }

    public List<string> rewardsKeyVal {
      get { return (GetValue(DailyChallengeStreakSchema.Fieldrewards) as List<object>).Select(objVal => (string)System.Convert.ChangeType(objVal, typeof(string))).ToList(); }
    }

    public List<MetaReward> rewardsVal {
      get { return rewardsKeyVal.Select(key => key != null ? m_gameDB.MetaRewardTable.GetByKey(key) : null).ToList(); }
    }
  }
}
