/*
 * Defines the VideoRewardRetry table. Its constructor registers seven typed field descriptors
 * keyed by VideoRewardRetrySchema names, and three accessors read rows out of the inherited m_data
 * store. GetByKey and TryGetByKey downcast with as, so a stored row of another type reads as null
 * or false, while GetRows casts directly.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class VideoRewardRetryTable : TableBase
	{
		/// <summary>
		/// The base receives KeyType.KeyString and "VideoReward", the same string as
		/// VideoRewardSchema.TableName.
		/// </summary>
		public VideoRewardRetryTable(System.Func<string, RowBase> rowFactory) : base(VideoRewardRetrySchema.TableName, KeyType.KeyString, "VideoReward", rowFactory)
		{
			// Ref fields give the name of their target table and Enum fields give their enum type.
			// The true flag on boosters and powerUps matches how the start-level row class reads
			// those same fields as List<object>.
			m_fields = new Dictionary<string, FieldBase>{
				{VideoRewardRetrySchema.Fieldboosters, new FieldBase(VideoRewardRetrySchema.Fieldboosters, FieldType.Ref, true, "Booster")},
				{VideoRewardRetrySchema.FieldfailsCooldown, new FieldBase(VideoRewardRetrySchema.FieldfailsCooldown, FieldType.Int, false, null)},
				{VideoRewardRetrySchema.FieldpowerUps, new FieldBase(VideoRewardRetrySchema.FieldpowerUps, FieldType.Ref, true, "PowerUp")},
				{VideoRewardRetrySchema.FieldrandomBooster, new FieldBase(VideoRewardRetrySchema.FieldrandomBooster, FieldType.Bool, false, null)},
				{VideoRewardRetrySchema.Fieldrequirement, new FieldBase(VideoRewardRetrySchema.Fieldrequirement, FieldType.Enum, false, typeof(Priravex.BSM.RetryVideoRewardRequirement))},
				{VideoRewardRetrySchema.FieldtimeBetweenShows, new FieldBase(VideoRewardRetrySchema.FieldtimeBetweenShows, FieldType.Int, false, null)},
				{VideoRewardRetrySchema.FieldtimeCooldown, new FieldBase(VideoRewardRetrySchema.FieldtimeCooldown, FieldType.Float, false, null)}
			};
		}

		public VideoRewardRetry GetByKey(string key)
		{
			return this.m_data[key] as VideoRewardRetry;
		}

		public bool TryGetByKey(string key, out VideoRewardRetry row)
		{
			row = null;
			if (this.m_data.ContainsKey(key))
			{
				row = this.m_data[key] as VideoRewardRetry;
				return row != null;
			}
			return false;
		}

    	public Dictionary<string, VideoRewardRetry> GetRows()
		{
			return m_data.ToDictionary((entry) => entry.Key, (entry) => (VideoRewardRetry) entry.Value);
		}
	}
}
