// This code was created automatically by the GameDB tool.

using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    /// <summary>
    /// Names shared by the table's field definitions and by the VideoRewardAddStars getters, plus
    /// the three known row keys.
    /// </summary>
    public static class VideoRewardAddStarsSchema
    {
        public static string TableName = "VideoRewardAddStars";
        /// <summary>
        /// These two strings key m_fields and are also what the row getters pass to GetValue.
        /// Changing one here therefore changes both sides together.
        /// </summary>
        public static string Fieldrequisites = "requisites";
        public static string FieldstarsAmount = "starsAmount";
        public static string KeyMainMenuStar = "MainMenuStar";
        public static string KeyOneStarEarn = "OneStarEarn";
        public static string KeyTwoStarsEarn = "TwoStarsEarn";
    }

    public class VideoRewardAddStarsTable : TableBase
    {
        /// <summary>
        /// Uses ChildKey with "VideoReward" as the parent table name, unlike the SimpleKey tables,
        /// which pass a null parent.
        /// </summary>
        public VideoRewardAddStarsTable(Func<string, RowBase> rowFactory) :
            base(VideoRewardAddStarsSchema.TableName, KeyType.ChildKey, "VideoReward", rowFactory)
        {
            // requisites is declared as a ValueType with its CLR type given by typeof. starsAmount
            // is a System field that takes no extra argument. Duplicate names here would make the
            // initializer throw.
            m_fields = new Dictionary<string, FieldBase>()
            {
                { VideoRewardAddStarsSchema.Fieldrequisites, new FieldBase(VideoRewardAddStarsSchema.Fieldrequisites, FieldType.ValueType, false, typeof(Priravex.BSM.AddStarsVideoRewardRequisites)) },
                { VideoRewardAddStarsSchema.FieldstarsAmount, new FieldBase(VideoRewardAddStarsSchema.FieldstarsAmount, FieldType.System, false) },
            };
        }

        /// <summary>
        /// Indexes m_data with no existence check. A row of another type yields null.
        /// </summary>
        public VideoRewardAddStars GetByKey(string key)
        {
            return m_data[key] as VideoRewardAddStars;
        }

        /// <summary>
        /// Returns false when the key is missing or its row is not a VideoRewardAddStars, leaving
        /// row null.
        /// </summary>
        public bool TryGetByKey(string key, out VideoRewardAddStars row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as VideoRewardAddStars;
            }
            return row != null;
        }

        public Dictionary<string, VideoRewardAddStars> GetRows()
        {
            // Builds a fresh dictionary per call. The cast throws on a row of another type, where
            // GetByKey would return null instead.
            return m_data.ToDictionary(entry => entry.Key, entry => (VideoRewardAddStars)entry.Value);
        }
    }
}
