/*
 * Provides the table name, column names and row keys for chests as static strings.
 * MetaRewardChestTable uses them to build its schema, and MetaRewardChest uses them to read
 * values, so both refer to the same columns.
 */
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	// META REWARD CHEST
	public static class MetaRewardChestSchema
	{
		/// <summary>
		/// Passed to the TableBase constructor by MetaRewardChestTable.
		/// </summary>
		public static string TableName = "MetaRewardChest";

		public static string FieldcloseBottomThumbnail = "closeBottomThumbnail";
		public static string FieldcloseTopThumbnail = "closeTopThumbnail";
		public static string FieldopenBottomThumbnail = "openBottomThumbnail";
		public static string FieldopenTopThumbnail = "openTopThumbnail";
		public static string FieldrewardSystem = "rewardSystem";
		public static string FieldrewardType = "rewardType";
		public static string Fieldthumbnail = "thumbnail";

		/// <summary>
		/// These row keys can be passed to MetaRewardChestTable.GetByKey or TryGetByKey.
		/// </summary>
		public static string KeyChestDailyChallenge = "ChestDailyChallenge";
		public static string KeyChestDefault = "ChestDefault";
		public static string KeyChestQuestBronze = "ChestQuestBronze";
		public static string KeyChestQuestGold = "ChestQuestGold";
		public static string KeyChestQuestSilver = "ChestQuestSilver";
		public static string KeyChestSaga = "ChestSaga";
		public static string KeyChestStar = "ChestStar";
	}
}
