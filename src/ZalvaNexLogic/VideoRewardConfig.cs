/*
 * Defines the VideoRewardConfig table, which holds ten boolean flags per row. Eight of the flags
 * form four pairs of a base flag and a Requisites flag; Retry and StartLevel stand alone. Row
 * properties read each flag through RowBase.GetValue and convert it to bool. The table registers
 * all ten as _Bool fields and looks rows up by string key.
 */
namespace ZalvaNexLogic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GameDBLibrary;
	
	/// <summary>
	/// The table registration and the row getters share these field names, so the names must match
	/// those in the stored data.
	/// </summary>
	public static class VideoRewardConfigSchema
	{
		public static string TableName = "VideoRewardConfig";
		/// <summary>
		/// Key of the row named default, the only row key this schema declares.
		/// </summary>
		public static string Keydefault = "default";
		public static string FieldenableVideoAddStars = "enableVideoAddStars";
		public static string FieldenableVideoAddStarsRequisites = "enableVideoAddStarsRequisites";
		public static string FieldenableVideoContinue = "enableVideoContinue";
		public static string FieldenableVideoContinueRequisites = "enableVideoContinueRequisites";
		public static string FieldenableVideoDoubleReward = "enableVideoDoubleReward";
		public static string FieldenableVideoDoubleRewardRequisites = "enableVideoDoubleRewardRequisites";
		public static string FieldenableVideoFillLives = "enableVideoFillLives";
		public static string FieldenableVideoFillLivesRequisites = "enableVideoFillLivesRequisites";
		public static string FieldenableVideoRetry = "enableVideoRetry";
		public static string FieldenableVideoStartLevel = "enableVideoStartLevel";
	}

	public class VideoRewardConfig : RowBase
	{
		private GameDB m_gameDB;

		public VideoRewardConfig(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
		/// <summary>
		/// Convert.ChangeType accepts a stored bool, a string such as "true" or "False", or a
		/// number, where any nonzero value gives true. Null throws instead of reading as false.
		/// </summary>
		public bool enableVideoAddStarsVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoAddStars), typeof(bool)); } }
		/// <summary>
		/// Each Requisites flag is read separately from its base flag, and nothing in this class
		/// combines the two.
		/// </summary>
		public bool enableVideoAddStarsRequisitesVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoAddStarsRequisites), typeof(bool)); } }
		public bool enableVideoContinueVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoContinue), typeof(bool)); } }
		public bool enableVideoContinueRequisitesVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoContinueRequisites), typeof(bool)); } }
		public bool enableVideoDoubleRewardVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoDoubleReward), typeof(bool)); } }
		public bool enableVideoDoubleRewardRequisitesVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoDoubleRewardRequisites), typeof(bool)); } }
		public bool enableVideoFillLivesVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoFillLives), typeof(bool)); } }
		public bool enableVideoFillLivesRequisitesVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoFillLivesRequisites), typeof(bool)); } }
		/// <summary>
		/// Retry has no Requisites partner, and neither does StartLevel below.
		/// </summary>
		public bool enableVideoRetryVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoRetry), typeof(bool)); } }
		public bool enableVideoStartLevelVal { get { return (bool)Convert.ChangeType(GetValue(VideoRewardConfigSchema.FieldenableVideoStartLevel), typeof(bool)); } }
	}

	public class VideoRewardConfigTable : TableBase
	{
		public VideoRewardConfigTable(Func<string, RowBase> rowFactory)
			: base(VideoRewardConfigSchema.TableName, KeyType._String, null, rowFactory)
		{
			// Every entry is _Bool with the flag false and no link target, matching the row's bool
			// getters.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ VideoRewardConfigSchema.FieldenableVideoAddStars, new FieldBase(VideoRewardConfigSchema.FieldenableVideoAddStars, FieldType._Bool, false, null) },
				{ VideoRewardConfigSchema.FieldenableVideoAddStarsRequisites, new FieldBase(VideoRewardConfigSchema.FieldenableVideoAddStarsRequisites, FieldType._Bool, false, null) },
				{ VideoRewardConfigSchema.FieldenableVideoContinue, new FieldBase(VideoRewardConfigSchema.FieldenableVideoContinue, FieldType._Bool, false, null) },
				{ VideoRewardConfigSchema.FieldenableVideoContinueRequisites, new FieldBase(VideoRewardConfigSchema.FieldenableVideoContinueRequisites, FieldType._Bool, false, null) },
				{ VideoRewardConfigSchema.FieldenableVideoDoubleReward, new FieldBase(VideoRewardConfigSchema.FieldenableVideoDoubleReward, FieldType._Bool, false, null) },
				{ VideoRewardConfigSchema.FieldenableVideoDoubleRewardRequisites, new FieldBase(VideoRewardConfigSchema.FieldenableVideoDoubleRewardRequisites, FieldType._Bool, false, null) },
				{ VideoRewardConfigSchema.FieldenableVideoFillLives, new FieldBase(VideoRewardConfigSchema.FieldenableVideoFillLives, FieldType._Bool, false, null) },
				{ VideoRewardConfigSchema.FieldenableVideoFillLivesRequisites, new FieldBase(VideoRewardConfigSchema.FieldenableVideoFillLivesRequisites, FieldType._Bool, false, null) },
				{ VideoRewardConfigSchema.FieldenableVideoRetry, new FieldBase(VideoRewardConfigSchema.FieldenableVideoRetry, FieldType._Bool, false, null) },
				{ VideoRewardConfigSchema.FieldenableVideoStartLevel, new FieldBase(VideoRewardConfigSchema.FieldenableVideoStartLevel, FieldType._Bool, false, null) },
			};
		}

		/// <summary>
		/// The as cast turns a row of another type into null instead of throwing.
		/// </summary>
		public VideoRewardConfig GetByKey(string key)
		{
			return m_data[key] as VideoRewardConfig;
		}
		
		/// <summary>
		/// Returns true only when the key exists and its row is a VideoRewardConfig; otherwise row
		/// stays null.
		/// </summary>
		public bool TryGetByKey(string key, out VideoRewardConfig row)
		{
			row = null;

			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as VideoRewardConfig;
				return row != null;
			}

			return false;
		}
		
		/// <summary>
		/// Copies into a new dictionary on each call, and the direct cast throws if any row has
		/// another type.
		/// </summary>
		public Dictionary<string, VideoRewardConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (VideoRewardConfig)entry.Value);
		}
	}
}
