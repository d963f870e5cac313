// This code was created automatically by the GameDB tool.

using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    /// <summary>
    /// The table name and the single column name are read by both the table constructor and
    /// VideoRewardContinue's getter, so the two always refer to the same column.
    /// </summary>
    public static class VideoRewardContinueSchema
    {
        public static string TableName = "VideoRewardContinue";
        public static string Fieldreward = "reward";
        /// <summary>
        /// The only row key listed. Lookups still accept any string.
        /// </summary>
        public static string KeyContinueOncePerTry = "ContinueOncePerTry";
    }

    public class VideoRewardContinueTable : TableBase
    {
        /// <summary>
        /// Registered as a ChildKey table with "VideoReward" passed as its parent name.
        /// </summary>
        public VideoRewardContinueTable(Func<string, RowBase> rowFactory) :
            base(VideoRewardContinueSchema.TableName, KeyType.ChildKey, "VideoReward", rowFactory)
        {
            // A single Reference column whose values name rows of "ProductContinue", the same
            // table rewardVal resolves against.
            m_fields = new Dictionary<string, FieldBase>()
            {
                { VideoRewardContinueSchema.Fieldreward, new FieldBase(VideoRewardContinueSchema.Fieldreward, FieldType.Reference, false, "ProductContinue") },
            };
        }

        /// <summary>
        /// No existence check before indexing. A row of another type comes back as null.
        /// </summary>
        public VideoRewardContinue GetByKey(string key)
        {
            return m_data[key] as VideoRewardContinue;
        }

        /// <summary>
        /// Returns true only for a present key whose row is a VideoRewardContinue; otherwise row
        /// stays null.
        /// </summary>
        public bool TryGetByKey(string key, out VideoRewardContinue row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as VideoRewardContinue;
            }
            return row != null;
        }

        public Dictionary<string, VideoRewardContinue> GetRows()
        {
            // A new dictionary on each call. The cast throws on a row of another type.
            return m_data.ToDictionary(entry => entry.Key, entry => (VideoRewardContinue)entry.Value);
        }
    }
}
