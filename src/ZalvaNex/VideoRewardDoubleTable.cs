// This code was created automatically by the GameDB tool.

using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;


namespace ZalvaNex
{
    /// <summary>
    /// Table name, three column names and one row key, shared by VideoRewardDoubleTable and the
    /// VideoRewardDouble getters.
    /// </summary>
    public static class VideoRewardDoubleSchema
    {
        public static string TableName = "VideoRewardDouble";
        /// <summary>
        /// Each column name keys an m_fields entry and is passed to GetValue by the matching
        /// getter. The names must stay distinct for the dictionary initializer to succeed.
        /// </summary>
        public static string Fieldrequisites = "requisites";
        public static string FieldrewardSystem = "rewardSystem";
        public static string FieldrewardType = "rewardType";
        /// <summary>
        /// The only row key listed. GetByKey and TryGetByKey still take any string.
        /// </summary>
        public static string KeyDoubleChestStar01 = "DoubleChestStar01";
    }

    public class VideoRewardDoubleTable : TableBase
    {
        /// <summary>
        /// A ChildKey table with "VideoReward" as the parent name; rowFactory goes straight to the
        /// base class.
        /// </summary>
        public VideoRewardDoubleTable(Func<string, RowBase> rowFactory) :
            base(VideoRewardDoubleSchema.TableName, KeyType.ChildKey, "VideoReward", rowFactory)
        {
            // All three columns are ValueType fields carrying a CLR type. The row getters cast to
            // these same three types.
            m_fields = new Dictionary<string, FieldBase>()
            {
                { VideoRewardDoubleSchema.Fieldrequisites, new FieldBase(VideoRewardDoubleSchema.Fieldrequisites, FieldType.ValueType, false, typeof(DubleVideoRewardRequisites)) },
                { VideoRewardDoubleSchema.FieldrewardSystem, new FieldBase(VideoRewardDoubleSchema.FieldrewardSystem, FieldType.ValueType, false, typeof(Priravex.BSM.MetaRewardSystem)) },
                { VideoRewardDoubleSchema.FieldrewardType, new FieldBase(VideoRewardDoubleSchema.FieldrewardType, FieldType.ValueType, false, typeof(MetaRewardType)) },
            };
        }

        /// <summary>
        /// Indexes without a presence check. A row that is not a VideoRewardDouble comes back as
        /// null.
        /// </summary>
        public VideoRewardDouble GetByKey(string key)
        {
            return m_data[key] as VideoRewardDouble;
        }

        /// <summary>
        /// Reports false with row null for a missing key or a row of another type.
        /// </summary>
        public bool TryGetByKey(string key, out VideoRewardDouble row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as VideoRewardDouble;
            }
            return row != null;
        }

        public Dictionary<string, VideoRewardDouble> GetRows()
        {
            // Copies keys and rows into a new dictionary. The explicit cast throws if any stored
            // row has a different type.
            return m_data.ToDictionary(entry => entry.Key, entry => (VideoRewardDouble)entry.Value);
        }
    }
}
