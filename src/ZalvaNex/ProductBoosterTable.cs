/*
 * Declares the ProductBooster table, whose key type is ForeignKey with "Product" given as the
 * related table name. Its only field, boosterId, is a foreign key that names the Booster table.
 * Lookups cast rows from m_data to ProductBooster.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GameDBLibrary;

namespace ZalvaNex
{
	public class ProductBoosterTable : TableBase
	{
		public ProductBoosterTable(Func<string, RowBase> rowFactory) : base(ProductBoosterSchema.TableName, KeyType.ForeignKey, "Product", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>{
				{ProductBoosterSchema.FieldboosterId , new FieldBase(ProductBoosterSchema.FieldboosterId , global::GameDBLibrary.FieldType.ForeignKeyField, false, "Booster")},				
			};
        }

		public ProductBooster GetByKey(string key)
		{
			return m_data[key] as ProductBooster;
		}

		public bool TryGetByKey(string key, out ProductBooster row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = m_data[key] as ProductBooster;
				// A row of another type under this key counts as not found.
				return row != null;
			}
			return false;
		}

		public Dictionary<string, ProductBooster> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => entry.Value as ProductBooster);
		}
    }
}
