// This code was created automatically by the GameDB tool.

using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    public class VideoReward : RowBase
    {
        /// <summary>
        /// Used by placementIdVal to reach the placement table of the same database.
        /// </summary>
        private GameDB m_gameDB;

        public VideoReward(string key, GameDB gameDB) :
            base(key)
        {
            m_gameDB = gameDB;
        }

        public int maxPerDayVal
        {
            // Each getter rereads and converts the stored value on every access.
            // Convert.ChangeType turns a stored long 5 or a string "5" into the int 5, and throws
            // if the stored value is null.
            get { return (int)Convert.ChangeType(GetValue(VideoRewardSchema.FieldmaxPerDay), typeof(int)); }
        }

        public int minLevelToShowVal
        {
            get { return (int)Convert.ChangeType(GetValue(VideoRewardSchema.FieldminLevelToShow), typeof(int)); }
        }

        public string placementIdKeyVal
        {
            // A null stored value converts to null here, which placementIdVal treats as no
            // placement.
            get { return (string)Convert.ChangeType(GetValue(VideoRewardSchema.FieldplacementId), typeof(string)); }
        }

        public VideoRewardPlacement placementIdVal
        {
            // A null key short-circuits to null. Any other key goes to GetByKey, which does no
            // existence check, so it must name a loaded placement row.
            get { return placementIdKeyVal != null ? m_gameDB.VideoRewardPlacementTable.GetByKey(placementIdKeyVal) : null; }
        }
    }
}
