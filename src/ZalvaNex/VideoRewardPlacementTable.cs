// This code was created automatically by the GameDB tool.

using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Only the table name and row keys are listed, because this table declares no columns.
    /// </summary>
    public static class VideoRewardPlacementSchema
    {
        public static string TableName = "VideoRewardPlacement";
        /// <summary>
        /// These key strings are the values a placementId column can resolve to through this
        /// table's GetByKey. They are matched as written, including "mision".
        /// </summary>
        public static string Keycontinue = "continue";
        public static string Keyduplicatecoins = "duplicatecoins";
        public static string Keyextralife = "extralife";
        public static string KeyinfiniteMode = "infiniteMode";
        public static string Keymision = "mision";
        public static string Keyretry = "retry";
        public static string KeyrewardedVideo = "rewardedVideo";
        public static string Keystar = "star";
        public static string KeystartLevel = "startLevel";
        public static string Keyvideo = "video";
    }

    public class VideoRewardPlacementTable : TableBase
    {
        /// <summary>
        /// A SimpleKey table with no parent name, like the Tip table.
        /// </summary>
        public VideoRewardPlacementTable(Func<string, RowBase> rowFactory) :
            base(VideoRewardPlacementSchema.TableName, KeyType.SimpleKey, null, rowFactory)
        {
            // The field dictionary is empty, so a placement row is identified by its key alone.
            m_fields = new Dictionary<string, FieldBase>()
            {
            };
        }

        /// <summary>
        /// Used by VideoReward.placementIdVal for every non-null placement key, with no existence
        /// check of its own.
        /// </summary>
        public VideoRewardPlacement GetByKey(string key)
        {
            return m_data[key] as VideoRewardPlacement;
        }

        /// <summary>
        /// The checked lookup: false with row null when the key is missing or its row is not a
        /// VideoRewardPlacement.
        /// </summary>
        public bool TryGetByKey(string key, out VideoRewardPlacement row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as VideoRewardPlacement;
            }
            return row != null;
        }

        /// <summary>
        /// A new dictionary on every call. Its cast throws if a stored row has another type.
        /// </summary>
        public Dictionary<string, VideoRewardPlacement> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key, entry => (VideoRewardPlacement)entry.Value);
        }
    }
}
