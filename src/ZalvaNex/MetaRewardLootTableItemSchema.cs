/*
 * Provides the MetaRewardLootTableItem table name, its five column names and its item row keys as
 * static strings. Most item keys are a MetaRewardLootTableSchema key plus a two-digit suffix, for
 * example lt_gold_001_02 next to lt_gold_001. An item's table is still decided only by its
 * lootTable column, not by the pattern of its key.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	// META REWARD LOOT TABLE ITEMS
	public static class MetaRewardLootTableItemSchema
	{
		/// <summary>
		/// Passed to TableBase by MetaRewardLootTableItemTable and used as this table's name.
		/// </summary>
		public static string TableName = "MetaRewardLootTableItem";

		/// <summary>
		/// Holds a MetaRewardLootTable row key. The table declares this column as LString
		/// referencing "MetaRewardLootTable".
		/// </summary>
		public static string FieldlootTable = "lootTable";
		/// <summary>
		/// Declared Int32 and read by maxAmountVal through Convert.ChangeType.
		/// </summary>
		public static string FieldmaxAmount = "maxAmount";
		/// <summary>
		/// Declared Int32 and read by minAmountVal. Nothing in these classes compares it with
		/// maxAmount.
		/// </summary>
		public static string FieldminAmount = "minAmount";
		/// <summary>
		/// Holds a ProductMetaReward key, which productVal resolves through GameDB.
		/// </summary>
		public static string Fieldproduct = "product";
		/// <summary>
		/// Declared Float and read as float by weightVal.
		/// </summary>
		public static string Fieldweight = "weight";

		/// <summary>
		/// There are 63 item keys. The daily gold groups 01 to 04 have three entries each, twelve
		/// in all.
		/// </summary>
		public static string Keylt_daily_gold_01_01 = "lt_daily_gold_01_01";
		public static string Keylt_daily_gold_01_02 = "lt_daily_gold_01_02";
		public static string Keylt_daily_gold_01_03 = "lt_daily_gold_01_03";
		public static string Keylt_daily_gold_02_01 = "lt_daily_gold_02_01";
		public static string Keylt_daily_gold_02_02 = "lt_daily_gold_02_02";
		public static string Keylt_daily_gold_02_03 = "lt_daily_gold_02_03";
		public static string Keylt_daily_gold_03_01 = "lt_daily_gold_03_01";
		public static string Keylt_daily_gold_03_02 = "lt_daily_gold_03_02";
		public static string Keylt_daily_gold_03_03 = "lt_daily_gold_03_03";
		public static string Keylt_daily_gold_04_01 = "lt_daily_gold_04_01";
		public static string Keylt_daily_gold_04_02 = "lt_daily_gold_04_02";
		public static string Keylt_daily_gold_04_03 = "lt_daily_gold_04_03";
		/// <summary>
		/// The daily item groups differ in size: 01 has two entries, 02 has four and 03 has six.
		/// </summary>
		public static string Keylt_daily_item_01_01 = "lt_daily_item_01_01";
		public static string Keylt_daily_item_01_02 = "lt_daily_item_01_02";
		public static string Keylt_daily_item_02_01 = "lt_daily_item_02_01";
		public static string Keylt_daily_item_02_02 = "lt_daily_item_02_02";
		public static string Keylt_daily_item_02_03 = "lt_daily_item_02_03";
		public static string Keylt_daily_item_02_04 = "lt_daily_item_02_04";
		public static string Keylt_daily_item_03_01 = "lt_daily_item_03_01";
		public static string Keylt_daily_item_03_02 = "lt_daily_item_03_02";
		public static string Keylt_daily_item_03_03 = "lt_daily_item_03_03";
		public static string Keylt_daily_item_03_04 = "lt_daily_item_03_04";
		public static string Keylt_daily_item_03_05 = "lt_daily_item_03_05";
		public static string Keylt_daily_item_03_06 = "lt_daily_item_03_06";
		/// <summary>
		/// The gold groups 001 to 003 have three entries each, and the items groups that follow
		/// have six each.
		/// </summary>
		public static string Keylt_gold_001_01 = "lt_gold_001_01";
		public static string Keylt_gold_001_02 = "lt_gold_001_02";
		public static string Keylt_gold_001_03 = "lt_gold_001_03";
		public static string Keylt_gold_002_01 = "lt_gold_002_01";
		public static string Keylt_gold_002_02 = "lt_gold_002_02";
		public static string Keylt_gold_002_03 = "lt_gold_002_03";
		public static string Keylt_gold_003_01 = "lt_gold_003_01";
		public static string Keylt_gold_003_02 = "lt_gold_003_02";
		public static string Keylt_gold_003_03 = "lt_gold_003_03";
		public static string Keylt_items_001_01 = "lt_items_001_01";
		public static string Keylt_items_001_02 = "lt_items_001_02";
		public static string Keylt_items_001_03 = "lt_items_001_03";
		public static string Keylt_items_001_04 = "lt_items_001_04";
		public static string Keylt_items_001_05 = "lt_items_001_05";
		public static string Keylt_items_001_06 = "lt_items_001_06";
		public static string Keylt_items_002_01 = "lt_items_002_01";
		public static string Keylt_items_002_02 = "lt_items_002_02";
		public static string Keylt_items_002_03 = "lt_items_002_03";
		public static string Keylt_items_002_04 = "lt_items_002_04";
		public static string Keylt_items_002_05 = "lt_items_002_05";
		public static string Keylt_items_002_06 = "lt_items_002_06";
		public static string Keylt_items_003_01 = "lt_items_003_01";
		public static string Keylt_items_003_02 = "lt_items_003_02";
		public static string Keylt_items_003_03 = "lt_items_003_03";
		public static string Keylt_items_003_04 = "lt_items_003_04";
		public static string Keylt_items_003_05 = "lt_items_003_05";
		public static string Keylt_items_003_06 = "lt_items_003_06";
		/// <summary>
		/// Two tutorial entries sit under the lt_star_tutorial prefix.
		/// </summary>
		public static string Keylt_star_tutorial_01 = "lt_star_tutorial_01";
		public static string Keylt_star_tutorial_02 = "lt_star_tutorial_02";
		/// <summary>
		/// This string is identical to MetaRewardLootTableSchema.Keylt_starEvent_gold_01 and adds
		/// no suffix. The keys live in separate tables, so they do not collide.
		/// </summary>
		public static string Keylt_starEvent_gold_01 = "lt_starEvent_gold_01";
		/// <summary>
		/// The tier groups hold one, three and five entries for 001, 002 and 003. No item key here
		/// starts with the lt_fixed, lt_full or lt_special prefixes.
		/// </summary>
		public static string Keylt_tier_001_01 = "lt_tier_001_01";
		public static string Keylt_tier_002_01 = "lt_tier_002_01";
		public static string Keylt_tier_002_02 = "lt_tier_002_02";
		public static string Keylt_tier_002_03 = "lt_tier_002_03";
		public static string Keylt_tier_003_01 = "lt_tier_003_01";
		public static string Keylt_tier_003_02 = "lt_tier_003_02";
		public static string Keylt_tier_003_03 = "lt_tier_003_03";
		public static string Keylt_tier_003_04 = "lt_tier_003_04";
		public static string Keylt_tier_003_05 = "lt_tier_003_05";
	}
}
