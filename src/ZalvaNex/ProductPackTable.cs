/*
 * Typed view over the ProductPack table. No fields are declared, so a ProductPack row is known
 * only by its key. The accessors cast rows from the base m_data map to ProductPack.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZalvaNex
{
	public class ProductPackTable : GameDBLibrary.TableBase
	{
		public ProductPackTable (System.Func<string, GameDBLibrary.RowBase> rowFactory) : base (ProductPackSchema.TableName, GameDBLibrary.KeyType.String, "Product", rowFactory)
		{
			m_fields = new Dictionary<string, GameDBLibrary.FieldBase> ()
			{
			};
		}

		public ProductPack GetByKey (string key)
		{
			return m_data[key] as ProductPack;
		}

		public bool TryGetByKey (string key, out ProductPack row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as ProductPack;
				if (row == null) {
					return false;
				}
				return true;
			} else {
				return false;
			}
		}

		public Dictionary<string, ProductPack> GetRows ()
		{
			// Returns a new dictionary, so adding or removing entries does not change the table,
			// while the row objects stay shared.
			return m_data.ToDictionary (entry => entry.Key, entry => (ProductPack)entry.Value);
		}
	}
}
