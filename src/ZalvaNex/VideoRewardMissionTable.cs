// This code was created automatically by the GameDB tool.

using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    /// <summary>
    /// Table name, the single column name and the single known row key.
    /// </summary>
    public static class VideoRewardMissionSchema
    {
        public static string TableName = "VideoRewardMission";
        /// <summary>
        /// Keys the one m_fields entry and is the name the missionPointsVal getter reads.
        /// </summary>
        public static string FieldmissionPoints = "missionPoints";
        public static string KeyMission = "Mission";
    }

    public class VideoRewardMissionTable : TableBase
    {
        /// <summary>
        /// A ChildKey table with "VideoReward" as the parent name.
        /// </summary>
        public VideoRewardMissionTable(Func<string, RowBase> rowFactory) :
            base(VideoRewardMissionSchema.TableName, KeyType.ChildKey, "VideoReward", rowFactory)
        {
            // missionPoints is a System field, declared without a type argument.
            m_fields = new Dictionary<string, FieldBase>()
            {
                { VideoRewardMissionSchema.FieldmissionPoints, new FieldBase(VideoRewardMissionSchema.FieldmissionPoints, FieldType.System, false) },
            };
        }

        /// <summary>
        /// No presence check before indexing. A row of another type yields null.
        /// </summary>
        public VideoRewardMission GetByKey(string key)
        {
            return m_data[key] as VideoRewardMission;
        }

        /// <summary>
        /// Returns true only for a present key holding a VideoRewardMission row.
        /// </summary>
        public bool TryGetByKey(string key, out VideoRewardMission row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as VideoRewardMission;
            }
            return row != null;
        }

        public Dictionary<string, VideoRewardMission> GetRows()
        {
            // Builds a new dictionary each call. The explicit cast throws on a row of another
            // type.
            return m_data.ToDictionary(entry => entry.Key, entry => (VideoRewardMission)entry.Value);
        }
    }
}
