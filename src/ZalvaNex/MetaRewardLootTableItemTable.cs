/*
 * Defines the loot table item table's column set and typed lookups. The constructor gives
 * TableBase the name, string key type and row factory, then installs five column descriptors. The
 * lookups read m_data and downcast to MetaRewardLootTableItem; GetByKey indexes directly, while
 * TryGetByKey checks the key first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	// META REWARD LOOT TABLE ITEMS
	public class MetaRewardLootTableItemTable : TableBase
	{
		public MetaRewardLootTableItemTable(Func<string, RowBase> rowFactory)
			: base(MetaRewardLootTableItemSchema.TableName, KeyType.String, null, rowFactory)
		{
			// Each of the two LString columns names the table its value points to, matching the
			// MetaRewardLootTableTable and ProductMetaRewardTable lookups in
			// MetaRewardLootTableItem.
			Dictionary<string, FieldBase> fields = new Dictionary<string, FieldBase>
			{
				{ MetaRewardLootTableItemSchema.FieldlootTable, new FieldBase(MetaRewardLootTableItemSchema.FieldlootTable, FieldType.LString, false, "MetaRewardLootTable") },
				{ MetaRewardLootTableItemSchema.FieldmaxAmount, new FieldBase(MetaRewardLootTableItemSchema.FieldmaxAmount, FieldType.Int32, false, null) },
				{ MetaRewardLootTableItemSchema.FieldminAmount, new FieldBase(MetaRewardLootTableItemSchema.FieldminAmount, FieldType.Int32, false, null) },
				{ MetaRewardLootTableItemSchema.Fieldproduct, new FieldBase(MetaRewardLootTableItemSchema.Fieldproduct, FieldType.LString, false, "ProductMetaReward") },
				{ MetaRewardLootTableItemSchema.Fieldweight, new FieldBase(MetaRewardLootTableItemSchema.Fieldweight, FieldType.Float, false, null) },
			};

			m_fields = fields;
		}

		public MetaRewardLootTableItem GetByKey(string key)
		{
			// An absent key reaches m_data's indexer directly. A row of the wrong type gives null.
			return m_data[key] as MetaRewardLootTableItem;
		}

		public bool TryGetByKey(string key, out MetaRewardLootTableItem row)
		{
			row = null;
			if (m_data.ContainsKey(key) == true)
			{
				row = m_data[key] as MetaRewardLootTableItem;
				// False is returned both for a missing key and for a row that is not a
				// MetaRewardLootTableItem.
				return row != null;
			}
			return false;
		}

		public Dictionary<string, MetaRewardLootTableItem> GetRows()
		{
			// Returns a new dictionary on each call. The explicit cast throws if a stored row has
			// another type.
			return m_data.ToDictionary(entry => entry.Key, entry => (MetaRewardLootTableItem)entry.Value);
		}
	}
}
