/*
 * Gives typed access to one loot table entry: a product with a minimum and maximum amount and a
 * float weight, linked to its parent loot table. Both the product and the parent table are stored
 * as key strings and resolved on each access through the GameDB passed in.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	// META REWARD LOOT TABLE ITEMS
	public class MetaRewardLootTableItem : RowBase
	{
		GameDB m_gameDB;

		public MetaRewardLootTableItem(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}

		public string lootTableKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(MetaRewardLootTableItemSchema.FieldlootTable), typeof(string)); }
		}
		public MetaRewardLootTable lootTableVal
		{
			// The link runs from item to table only. MetaRewardLootTable rows hold no item list,
			// so finding a table's items means filtering GetRows by lootTableKeyVal.
			get { return lootTableKeyVal == null ? null : m_gameDB.MetaRewardLootTableTable.GetByKey(lootTableKeyVal); }
		}
		public Int32 maxAmountVal
		{
			get { return (Int32)Convert.ChangeType(GetValue(MetaRewardLootTableItemSchema.FieldmaxAmount), typeof(Int32)); }
		}
		public Int32 minAmountVal
		{
			get { return (Int32)Convert.ChangeType(GetValue(MetaRewardLootTableItemSchema.FieldminAmount), typeof(Int32)); }
		}
		public string productKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(MetaRewardLootTableItemSchema.Fieldproduct), typeof(string)); }
		}
		public ProductMetaReward productVal
		{
			get { return productKeyVal == null ? null : m_gameDB.ProductMetaRewardTable.GetByKey(productKeyVal); }
		}
		public float weightVal
		{
			// Convert.ChangeType turns the stored value into a float. A null value throws
			// InvalidCastException.
			get { return (float)Convert.ChangeType(GetValue(MetaRewardLootTableItemSchema.Fieldweight), typeof(float)); }
		}
	}
}
