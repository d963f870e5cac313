/*
 * Registers an empty column set, so loot table rows carry only their keys. The typed lookups
 * downcast rows from m_data to MetaRewardLootTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	// META REWARD LOOT TABLE
	public class MetaRewardLootTableTable : TableBase
	{
		public MetaRewardLootTableTable(Func<string, RowBase> rowFactory)
			: base(MetaRewardLootTableSchema.TableName, KeyType.String, null, rowFactory)
		{
			// The initializer is empty because this table declares no columns. Its rows exist only
			// so that other tables' lootTable keys have something to resolve to.
			Dictionary<string, FieldBase> fields = new Dictionary<string, FieldBase>
			{
			};

			m_fields = fields;
		}

		public MetaRewardLootTable GetByKey(string key)
		{
			return m_data[key] as MetaRewardLootTable;
		}

		public bool TryGetByKey(string key, out MetaRewardLootTable row)
		{
			row = null;
			if (m_data.ContainsKey(key) == true)
			{
				row = m_data[key] as MetaRewardLootTable;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, MetaRewardLootTable> GetRows()
		{
			// Builds a fresh copy on each call. The cast throws if a stored row is not a
			// MetaRewardLootTable.
			return m_data.ToDictionary(entry => entry.Key, entry => (MetaRewardLootTable)entry.Value);
		}
	}
}
