/*
 * Gives typed reads of fourteen PlayerState fields: eleven ints, two bools and one string. Each
 * property looks up its value through GetValue by a field name from PlayerStateSchema and converts
 * it to the property type with Convert.ChangeType.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public class PlayerState : RowBase
	{
		/// <summary>
		/// The GameDB argument is not kept, since none of these accessors resolves a referenced
		/// row.
		/// </summary>
		public PlayerState(string key, GameDB gameDB) : base(key)
		{
		}

		public int extraLivesVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldextraLives), typeof(int)); } }
		public bool hasInfiniteLivesVal { get { return (bool)Convert.ChangeType(GetValue(PlayerStateSchema.FieldhasInfiniteLives), typeof(bool)); } }
		/// <summary>
		/// The timestamp fields are read as int, so a stored value beyond Int32 range makes
		/// Convert.ChangeType throw OverflowException rather than wrap; a null stored value throws
		/// InvalidCastException.
		/// </summary>
		public int infiniteLifesTimeStapVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldinfiniteLifesTimeStap), typeof(int)); } }
		public int lastCompleteDailyMissionTimestampVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldlastCompleteDailyMissionTimestamp), typeof(int)); } }
		public int lastCompleteMissionTimestamoVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldlastCompleteMissionTimestamo), typeof(int)); } }
		public int lastLostLiveTimeStampVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldlastLostLiveTimeStamp), typeof(int)); } }
		public int lastVideoRewardTimestamoVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldlastVideoRewardTimestamo), typeof(int)); } }
		public int levelLoseCountVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldlevelLoseCount), typeof(int)); } }
		public int livesVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.Fieldlives), typeof(int)); } }
		public int maxLivesVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldmaxLives), typeof(int)); } }
		/// <summary>
		/// This is the only string field here, so a null stored value reads as null instead of
		/// throwing.
		/// </summary>
		public string missionBigChestVal { get { return (string)Convert.ChangeType(GetValue(PlayerStateSchema.FieldmissionBigChest), typeof(string)); } }
		public int missionPointsVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldmissionPoints), typeof(int)); } }
		public bool rateAppCancelledVal { get { return (bool)Convert.ChangeType(GetValue(PlayerStateSchema.FieldrateAppCancelled), typeof(bool)); } }
		public int timeBetweenLivesVal { get { return (int)Convert.ChangeType(GetValue(PlayerStateSchema.FieldtimeBetweenLives), typeof(int)); } }
	}
}
