/*
 * Holds the PlayerDailyReward table name, its field names and the keys of three reward rows.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class PlayerDailyRewardSchema
	{
		public static string TableName = "PlayerDailyReward";
		public static string FieldactiveTime = "activeTime";
		public static string Fieldindex = "index";
		public static string FieldisCompleted = "isCompleted";
		public static string FieldmissionPointAmount = "missionPointAmount";
		/// <summary>
		/// These keys name reward rows. The index field is stored separately from the key.
		/// </summary>
		public static string KeydailyReward_01 = "dailyReward_01";
		public static string KeydailyReward_02 = "dailyReward_02";
		public static string KeydailyReward_03 = "dailyReward_03";
    }
}
