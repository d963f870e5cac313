/*
 * Gives typed access to one MetaReward row. Number and key columns are read through GetValue and
 * converted with Convert.ChangeType. Enum columns are unboxed directly. Reference properties take
 * a stored key string and resolve it to a row through the GameDB given to the constructor, so each
 * access performs a fresh lookup.
 */
using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	// META REWARD
	public class MetaReward : RowBase
	{
		/// <summary>
		/// Used only by the reference properties to reach the loot table and product tables.
		/// </summary>
		GameDB m_gameDB;

		public MetaReward(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}

		public Int32 categoryVal
		{
			// Convert.ChangeType throws InvalidCastException when the stored value is null,
			// because Int32 is a value type.
			get { return (Int32)Convert.ChangeType(GetValue(MetaRewardSchema.Fieldcategory), typeof(Int32)); }
		}
		public Int32 lootMaxThrowsVal
		{
			get { return (Int32)Convert.ChangeType(GetValue(MetaRewardSchema.FieldlootMaxThrows), typeof(Int32)); }
		}
		public Int32 lootMinThrowsVal
		{
			get { return (Int32)Convert.ChangeType(GetValue(MetaRewardSchema.FieldlootMinThrows), typeof(Int32)); }
		}
		public string lootTableKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(MetaRewardSchema.FieldlootTable), typeof(string)); }
		}
		public MetaRewardLootTable lootTableVal
		{
			// A null key gives null without a lookup. A non-null key goes to GetByKey, which
			// indexes m_data directly.
			get { return lootTableKeyVal == null ? null : m_gameDB.MetaRewardLootTableTable.GetByKey(lootTableKeyVal); }
		}
		public string productKeyVal
		{
			get { return (string)Convert.ChangeType(GetValue(MetaRewardSchema.Fieldproduct), typeof(string)); }
		}
		public ProductMetaReward productVal
		{
			get { return productKeyVal == null ? null : m_gameDB.ProductMetaRewardTable.GetByKey(productKeyVal); }
		}
		public Int32 productMaxAmountVal
		{
			get { return (Int32)Convert.ChangeType(GetValue(MetaRewardSchema.FieldproductMaxAmount), typeof(Int32)); }
		}
		public Int32 productMinAmountVal
		{
			get { return (Int32)Convert.ChangeType(GetValue(MetaRewardSchema.FieldproductMinAmount), typeof(Int32)); }
		}
		public Priravex.BSM.MetaRewardSystem systemVal
		{
			// Unlike the Int32 getters this is a plain unboxing cast, so the stored value must
			// already be this exact enum type.
			get { return (Priravex.BSM.MetaRewardSystem)GetValue(MetaRewardSchema.Fieldsystem); }
		}
		public MetaRewardType typeVal
		{
			get { return (MetaRewardType)GetValue(MetaRewardSchema.Fieldtype); }
		}
	}
}
