/*
 * Wraps one string-keyed DailyChallengeConfig row with typed getters for two flags, four integer
 * level bounds and two reference lists. Scalar getters convert the raw value with
 * Convert.ChangeType. For a missing value, each scalar getter throws InvalidCastException, because
 * every scalar target here is a value type. The list getters come in pairs: a KeyVal getter
 * returns the stored keys as strings, and the matching Val getter resolves each key in the
 * price-config or streak table of the GameDB given at construction. That resolution runs again on
 * every read.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    //-----------------------------------------
    // row
    public class DailyChallengeConfig : RowBase
    {
        /// <summary>
        /// Gives access to the DailyChallengePriceConfig and DailyChallengeStreak tables used by
        /// priceTiersVal and streaksVal.
        /// </summary>
        GameDB m_gameDB;
        //-----------------------------------------
        // constructor
        public DailyChallengeConfig( string key, GameDB gameDB ) : base(key)
        {
            m_gameDB = gameDB;
        }
        //-----------------------------------------
        // getters
        public bool isEndGameVal
        {
            get
            {
            return (bool)System.Convert.ChangeType(GetValue(DailyChallengeConfigSchema.FieldisEndGame), typeof(bool));
            }
        }
        public bool isEventVal
        {
            get
            {
            return (bool)System.Convert.ChangeType(GetValue(DailyChallengeConfigSchema.FieldisEvent), typeof(bool));
            }
        }
        public int maxLevelToAddVal
        {
            get
            {
            // A stored long 5 or string "5" both become int 5, while a number outside the int
            // range throws OverflowException.
            return (int)System.Convert.ChangeType(GetValue(DailyChallengeConfigSchema.FieldmaxLevelToAdd), typeof(int));
            }
        }
        public int maxLevelToShowVal
        {
            get
            {
            return (int)System.Convert.ChangeType(GetValue(DailyChallengeConfigSchema.FieldmaxLevelToShow), typeof(int));
            }
        }
        public int minLevelToAddVal
        {
            get
            {
            return (int)System.Convert.ChangeType(GetValue(DailyChallengeConfigSchema.FieldminLevelToAdd), typeof(int));
            }
        }
        public int minLevelToShowVal
        {
            get
            {
            return (int)System.Convert.ChangeType(GetValue(DailyChallengeConfigSchema.FieldminLevelToShow), typeof(int));
            }
        }
        public List<string> priceTiersKeyVal
        {
            get
            {
            // A stored value that is not a List<object> makes the as-cast null, and Select then
            // throws rather than giving an empty list.
            return ( GetValue(DailyChallengeConfigSchema.FieldpriceTiers) as List<object> ).Select(objVal => (string)System.Convert.ChangeType(objVal, typeof(string))).ToList();
            }
        }
        public List<DailyChallengePriceConfig> priceTiersVal
        {
            get
            {
                // Null keys become null entries, so the list positions line up with
                // priceTiersKeyVal.
                return priceTiersKeyVal.Select( key => key != null ? m_gameDB.DailyChallengePriceConfigTable.GetByKey(key) : null).ToList();
            }
        }
        public List<string> streaksKeyVal
        {
            get
            {
            return ( GetValue(DailyChallengeConfigSchema.Fieldstreaks) as List<object> ).Select(objVal => (string)System.Convert.ChangeType(objVal, typeof(string))).ToList();
            }
        }
        public List<DailyChallengeStreak> streaksVal
        {
            get
            {
                // Same resolution as priceTiersVal, but against the streak table.
                return streaksKeyVal.Select( key => key != null ? m_gameDB.DailyChallengeStreakTable.GetByKey(key) : null).ToList();
            }
        }
    }
}
