/*
 * Typed view over the ProductMove table. The field map is empty, so rows carry only their key. The
 * accessors cast rows from the base m_data map to ProductMove.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZalvaNex
{
	public class ProductMoveTable : GameDBLibrary.TableBase
	{
		public ProductMoveTable (System.Func<string, GameDBLibrary.RowBase> rowFactory) : base (ProductMoveSchema.TableName, GameDBLibrary.KeyType.String, "Product", rowFactory)
		{
			m_fields = new Dictionary<string, GameDBLibrary.FieldBase> ()
			{
			};
		}

		public ProductMove GetByKey (string key)
		{
			return m_data[key] as ProductMove;
		}

		public bool TryGetByKey (string key, out ProductMove row)
		{
			row = null;
			// An absent key returns false before the indexer runs.
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as ProductMove;
				if (row == null) {
					return false;
				}
				return true;
			} else {
				return false;
			}
		}

		public Dictionary<string, ProductMove> GetRows ()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (ProductMove)entry.Value);
		}
	}
}
