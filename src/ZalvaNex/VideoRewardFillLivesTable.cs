// This code was created automatically by the GameDB tool.

using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    /// <summary>
    /// Names used by both VideoRewardFillLivesTable and the VideoRewardFillLives getters, plus the
    /// one known row key.
    /// </summary>
    public static class VideoRewardFillLivesSchema
    {
        public static string TableName = "VideoRewardFillLives";
        /// <summary>
        /// livesAmount and requisites key m_fields and are passed to GetValue by the getters, so
        /// renaming one here keeps both sides aligned.
        /// </summary>
        public static string FieldlivesAmount = "livesAmount";
        public static string Fieldrequisites = "requisites";
        public static string KeyFillFullLives = "FillFullLives";
    }

    public class VideoRewardFillLivesTable : TableBase
    {
        /// <summary>
        /// A ChildKey table with "VideoReward" passed as its parent table name.
        /// </summary>
        public VideoRewardFillLivesTable(Func<string, RowBase> rowFactory) :
            base(VideoRewardFillLivesSchema.TableName, KeyType.ChildKey, "VideoReward", rowFactory)
        {
            // livesAmount is a System field with no extra argument. requisites is a ValueType
            // field typed with typeof, the same type its getter casts to.
            m_fields = new Dictionary<string, FieldBase>()
            {
                { VideoRewardFillLivesSchema.FieldlivesAmount, new FieldBase(VideoRewardFillLivesSchema.FieldlivesAmount, FieldType.System, false) },
                { VideoRewardFillLivesSchema.Fieldrequisites, new FieldBase(VideoRewardFillLivesSchema.Fieldrequisites, FieldType.ValueType, false, typeof(FillLivesVideoRewardRequisites)) },
            };
        }

        /// <summary>
        /// Indexes m_data directly. A row of another type yields null.
        /// </summary>
        public VideoRewardFillLives GetByKey(string key)
        {
            return m_data[key] as VideoRewardFillLives;
        }

        /// <summary>
        /// Returns false, with row left null, when the key is absent or its row is not a
        /// VideoRewardFillLives.
        /// </summary>
        public bool TryGetByKey(string key, out VideoRewardFillLives row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as VideoRewardFillLives;
            }
            return row != null;
        }

        public Dictionary<string, VideoRewardFillLives> GetRows()
        {
            // A new dictionary each call. The cast throws on a row of another type instead of
            // returning null.
            return m_data.ToDictionary(entry => entry.Key, entry => (VideoRewardFillLives)entry.Value);
        }
    }
}
