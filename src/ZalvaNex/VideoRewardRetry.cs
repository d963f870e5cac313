// This code was created automatically by the GameDB tool.

using System;
using System.Linq;
using System.Collections.Generic;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    public class VideoRewardRetry : RowBase
    {
        private GameDB m_gameDB;

        public VideoRewardRetry(string key, GameDB gameDB) :
            base(key)
        {
            m_gameDB = gameDB;
        }

        /// <summary>
        /// The stored column must be a List&lt;object&gt;. Any other value, or null, makes the as
        /// cast give null, and Select then throws ArgumentNullException.
        /// </summary>
        public List<string> boostersKeyVal
        {
            // Each element is converted to a string, and null elements stay null. A new list is
            // built on every read.
            get { return (GetValue(VideoRewardRetrySchema.Fieldboosters) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList<string>(); }
        }

        public List<Booster> boostersVal
        {
            // Keeps one entry per key, in order. For keys ["a", null] it yields [BoosterTable row
            // "a", null], and every non-null key must name a loaded Booster row.
            get { return boostersKeyVal.Select(key => key != null ? m_gameDB.BoosterTable.GetByKey(key) : null).ToList<Booster>(); }
        }

        public int failsCooldownVal
        {
            // A stored double 2.5 becomes 2 here, since ChangeType rounds halves to even. A null
            // value throws.
            get { return (int)Convert.ChangeType(GetValue(VideoRewardRetrySchema.FieldfailsCooldown), typeof(int)); }
        }

        public List<string> powerUpsKeyVal
        {
            get { return (GetValue(VideoRewardRetrySchema.FieldpowerUps) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList<string>(); }
        }

        public List<PowerUp> powerUpsVal
        {
            // Same mapping as boostersVal but against PowerUpTable: null keys give null entries,
            // and the order is kept.
            get { return powerUpsKeyVal.Select(key => key != null ? m_gameDB.PowerUpTable.GetByKey(key) : null).ToList<PowerUp>(); }
        }

        public bool randomBoosterVal
        {
            // ChangeType accepts a stored bool, the string "true" or "false", or a number, where 0
            // gives false and any other value true.
            get { return (bool)Convert.ChangeType(GetValue(VideoRewardRetrySchema.FieldrandomBooster), typeof(bool)); }
        }

        public RetryVideoRewardRequirement requirementVal
        {
            // A direct cast, so the stored object must already be a RetryVideoRewardRequirement.
            get { return (RetryVideoRewardRequirement)GetValue(VideoRewardRetrySchema.Fieldrequirement); }
        }

        public int timeBetweenShowsVal
        {
            get { return (int)Convert.ChangeType(GetValue(VideoRewardRetrySchema.FieldtimeBetweenShows), typeof(int)); }
        }

        public float timeCooldownVal
        {
            // The only float column in this row. A stored double 1.5 converts to 1.5f.
            get { return (float)Convert.ChangeType(GetValue(VideoRewardRetrySchema.FieldtimeCooldown), typeof(float)); }
        }
    }
}
