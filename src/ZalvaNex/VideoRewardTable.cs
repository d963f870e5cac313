/*
 * Registers the three VideoReward field descriptors, with placementId as a single reference into
 * VideoRewardPlacement, and gives typed lookups over m_data.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class VideoRewardTable : TableBase
	{
		/// <summary>
		/// Unlike the start-level and retry tables, this passes KeyType.KeyNone, and null in place
		/// of the "VideoReward" name those tables pass.
		/// </summary>
		public VideoRewardTable(System.Func<string, RowBase> rowFactory) : base(VideoRewardSchema.TableName, KeyType.KeyNone, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>{
				{VideoRewardSchema.FieldmaxPerDay, new FieldBase(VideoRewardSchema.FieldmaxPerDay, FieldType.Int, false, null)},
				{VideoRewardSchema.FieldminLevelToShow, new FieldBase(VideoRewardSchema.FieldminLevelToShow, FieldType.Int, false, null)},
				{VideoRewardSchema.FieldplacementId, new FieldBase(VideoRewardSchema.FieldplacementId, FieldType.Ref, false, "VideoRewardPlacement")}
			};
		}

		public VideoReward GetByKey(string key)
		{
			return this.m_data[key] as VideoReward;
		}

		/// <summary>
		/// Returns false both for a missing key and for a stored row that is not a VideoReward; row
		/// is null in either case.
		/// </summary>
		public bool TryGetByKey(string key, out VideoReward row)
		{
			row = null;
			if (this.m_data.ContainsKey(key))
			{
				row = this.m_data[key] as VideoReward;
				return row != null;
			}
			return false;
		}

    	public Dictionary<string, VideoReward> GetRows()
		{
			return m_data.ToDictionary((entry) => entry.Key, (entry) => (VideoReward) entry.Value);
		}
	}
}
