/*
 * Registers the six VideoRewardStartLevel field descriptors and exposes typed lookups over the
 * inherited m_data. The lookups cast stored rows to VideoRewardStartLevel, so the row factory
 * given to the constructor must produce that type for rows to be found.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class VideoRewardStartLevelTable : TableBase
	{
		public VideoRewardStartLevelTable(System.Func<string, RowBase> rowFactory) : base(VideoRewardStartLevelSchema.TableName, KeyType.KeyString, "VideoReward", rowFactory)
		{
			// boosters and powerUps carry the true flag, which the row class matches by reading
			// them as List<object>. Their last argument names the table that VideoRewardStartLevel
			// resolves them in.
			m_fields = new Dictionary<string, FieldBase>{
				{VideoRewardStartLevelSchema.Fieldboosters, new FieldBase(VideoRewardStartLevelSchema.Fieldboosters, FieldType.Ref, true, "Booster")},
				{VideoRewardStartLevelSchema.FieldpowerUps, new FieldBase(VideoRewardStartLevelSchema.FieldpowerUps, FieldType.Ref, true, "PowerUp")},
				{VideoRewardStartLevelSchema.FieldrandomBooster, new FieldBase(VideoRewardStartLevelSchema.FieldrandomBooster, FieldType.Bool, false, null)},
				{VideoRewardStartLevelSchema.Fieldrequirement, new FieldBase(VideoRewardStartLevelSchema.Fieldrequirement, FieldType.Enum, false, typeof(Priravex.BSM.StartVideoRewardRequirement))},
				{VideoRewardStartLevelSchema.FieldtimeBetweenShows, new FieldBase(VideoRewardStartLevelSchema.FieldtimeBetweenShows, FieldType.Int, false, null)},
				{VideoRewardStartLevelSchema.FieldtimeCooldown, new FieldBase(VideoRewardStartLevelSchema.FieldtimeCooldown, FieldType.Float, false, null)}
			};
		}

		public VideoRewardStartLevel GetByKey(string key)
		{
			return this.m_data[key] as VideoRewardStartLevel;
		}

		public bool TryGetByKey(string key, out VideoRewardStartLevel row)
		{
			row = null;
			if (this.m_data.ContainsKey(key))
			{
				row = this.m_data[key] as VideoRewardStartLevel;
				return row != null;
			}
			return false;
		}

    	/// <summary>
    	/// Builds a new dictionary on each call. The direct cast throws on a row of another type,
    	/// where GetByKey would return null.
    	/// </summary>
    	public Dictionary<string, VideoRewardStartLevel> GetRows()
		{
			return m_data.ToDictionary((entry) => entry.Key, (entry) => (VideoRewardStartLevel) entry.Value);
		}
	}
}
