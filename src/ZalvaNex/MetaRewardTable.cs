/*
 * Wraps the MetaReward table, whose rows are looked up by plain string keys such as those in
 * MetaRewardSchema. The constructor declares the nine typed columns. GetByKey, TryGetByKey and
 * GetRows each read the m_data map filled by TableBase and cast its rows to MetaReward.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MetaRewardTable : TableBase
	{
		/// <summary>
		/// KeyType.NONE with a null key type means keys are used as given, without enum or row
		/// resolution.
		/// </summary>
		public MetaRewardTable (Func<string, RowBase>rowFactory) :
			base (MetaRewardSchema.TableName, KeyType.NONE, null, rowFactory)
		{
			// The two ROW columns name their target tables by string, MetaRewardLootTable and
			// ProductMetaReward, so those names must match registered table names. The ENUM
			// columns carry the enum type that their values belong to.
			m_fields = new Dictionary<string, FieldBase>()
					 {
						 {MetaRewardSchema.Fieldcategory, new FieldBase(MetaRewardSchema.Fieldcategory, FieldType.INTEGER, false)},
						 {MetaRewardSchema.FieldlootMaxThrows, new FieldBase(MetaRewardSchema.FieldlootMaxThrows, FieldType.INTEGER, false)},
						 {MetaRewardSchema.FieldlootMinThrows, new FieldBase(MetaRewardSchema.FieldlootMinThrows, FieldType.INTEGER, false)},
						 {MetaRewardSchema.FieldlootTable, new FieldBase(MetaRewardSchema.FieldlootTable, FieldType.ROW, false, "MetaRewardLootTable")},
						 {MetaRewardSchema.Fieldproduct, new FieldBase(MetaRewardSchema.Fieldproduct, FieldType.ROW, false, "ProductMetaReward")},
						 {MetaRewardSchema.FieldproductMaxAmount, new FieldBase(MetaRewardSchema.FieldproductMaxAmount, FieldType.INTEGER, false)},
						 {MetaRewardSchema.FieldproductMinAmount, new FieldBase(MetaRewardSchema.FieldproductMinAmount, FieldType.INTEGER, false)},
						 {MetaRewardSchema.Fieldsystem, new FieldBase(MetaRewardSchema.Fieldsystem, FieldType.ENUM, false, typeof(Priravex.BSM.MetaRewardSystem))},
						 {MetaRewardSchema.Fieldtype, new FieldBase(MetaRewardSchema.Fieldtype, FieldType.ENUM, false, typeof(Priravex.BSM.MetaRewardType))},
					 };
		}

		public MetaReward GetByKey(string key)
		{
			// Indexes without a presence check, so use TryGetByKey for keys that may be missing.
			return m_data[key] as MetaReward;
		}

		public bool TryGetByKey(string key, out MetaReward row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as MetaReward;
				// This returns false if the key exists but its row is not a MetaReward.
				return row != null;
			}
			return false;
		}


		public Dictionary<string, MetaReward> GetRows ()
		{
			// Builds a new dictionary on each call, so changes to the returned map do not reach
			// m_data. The explicit cast throws on a row of another class.
			return m_data.ToDictionary (entry => entry.Key, entry => (MetaReward)entry.Value);
		}
	}
}
