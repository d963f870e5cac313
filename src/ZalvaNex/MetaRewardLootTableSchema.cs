/*
 * Provides the MetaRewardLootTable name and its 25 row keys as static strings. There are no column
 * names because the table defines no columns. The keys are the values that lootTable columns in
 * MetaReward and MetaRewardLootTableItem rows resolve against through
 * MetaRewardLootTableTable.GetByKey.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	// META REWARD LOOT TABLE
	public static class MetaRewardLootTableSchema
	{
		/// <summary>
		/// Passed to TableBase by MetaRewardLootTableTable.
		/// </summary>
		public static string TableName = "MetaRewardLootTable";

		/// <summary>
		/// Item keys in MetaRewardLootTableItemSchema are built from these keys by adding a
		/// two-digit suffix.
		/// </summary>
		public static string Keylt_daily_gold_01 = "lt_daily_gold_01";
		public static string Keylt_daily_gold_02 = "lt_daily_gold_02";
		public static string Keylt_daily_gold_03 = "lt_daily_gold_03";
		public static string Keylt_daily_gold_04 = "lt_daily_gold_04";
		public static string Keylt_daily_item_01 = "lt_daily_item_01";
		public static string Keylt_daily_item_02 = "lt_daily_item_02";
		public static string Keylt_daily_item_03 = "lt_daily_item_03";
		/// <summary>
		/// The fixed, full and special keys have no item keys with a matching prefix in
		/// MetaRewardLootTableItemSchema.
		/// </summary>
		public static string Keylt_fixed_001 = "lt_fixed_001";
		public static string Keylt_fixed_002 = "lt_fixed_002";
		public static string Keylt_fixed_003 = "lt_fixed_003";
		public static string Keylt_full_001 = "lt_full_001";
		public static string Keylt_full_002 = "lt_full_002";
		public static string Keylt_gold_001 = "lt_gold_001";
		public static string Keylt_gold_002 = "lt_gold_002";
		public static string Keylt_gold_003 = "lt_gold_003";
		public static string Keylt_items_001 = "lt_items_001";
		public static string Keylt_items_002 = "lt_items_002";
		public static string Keylt_items_003 = "lt_items_003";
		public static string Keylt_special_001 = "lt_special_001";
		public static string Keylt_special_002 = "lt_special_002";
		public static string Keylt_star_tutorial = "lt_star_tutorial";
		/// <summary>
		/// This key, unlike its neighbours, ends in _01 and matches an item key string exactly.
		/// </summary>
		public static string Keylt_starEvent_gold_01 = "lt_starEvent_gold_01";
		public static string Keylt_tier_001 = "lt_tier_001";
		public static string Keylt_tier_002 = "lt_tier_002";
		public static string Keylt_tier_003 = "lt_tier_003";
	}
}
