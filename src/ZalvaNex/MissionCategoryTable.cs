/*
 * Wraps the MissionCategory table, whose rows carry only keys. Lookups by string cast m_data rows
 * to MissionCategory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionCategoryTable : TableBase
	{
		public MissionCategoryTable (Func<string, RowBase>rowFactory) :
			base (MissionCategorySchema.TableName, KeyType.NONE, null, rowFactory)
		{
			// The field map is empty because the table declares no columns, so rows exist only as
			// keys.
			m_fields = new Dictionary<string, FieldBase>()
					 {
					 };
		}

		public MissionCategory GetByKey(string key)
		{
			// Mission.categoryVal reaches this indexer for any non-null category key, with no
			// presence check.
			return m_data[key] as MissionCategory;
		}

		public bool TryGetByKey(string key, out MissionCategory row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as MissionCategory;
				return row != null;
			}
			return false;
		}


		public Dictionary<string, MissionCategory> GetRows ()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (MissionCategory)entry.Value);
		}
	}
}
