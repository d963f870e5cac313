/*
 * Typed view over the ProductLive table. The constructor declares one Boolean field, isInfinite,
 * which ProductLive.isInfiniteVal reads back. The accessors cast rows from the base m_data map to
 * ProductLive.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZalvaNex
{
	public class ProductLiveTable : GameDBLibrary.TableBase
	{
		public ProductLiveTable (System.Func<string, GameDBLibrary.RowBase> rowFactory) : base (ProductLiveSchema.TableName, GameDBLibrary.KeyType.String, "Product", rowFactory)
		{
			m_fields = new Dictionary<string, GameDBLibrary.FieldBase> ()
			{
				{ProductLiveSchema.FieldisInfinite, new GameDBLibrary.FieldBase (ProductLiveSchema.FieldisInfinite, GameDBLibrary.FieldType.Boolean, false, null)},
			};
		}

		public ProductLive GetByKey (string key)
		{
			return m_data[key] as ProductLive;
		}

		public bool TryGetByKey (string key, out ProductLive row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				// If the stored row is of another type, row stays null and the method returns
				// false even though the key exists.
				row = m_data [key] as ProductLive;
				if (row == null) {
					return false;
				}
				return true;
			} else {
				return false;
			}
		}

		public Dictionary<string, ProductLive> GetRows ()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (ProductLive)entry.Value);
		}
	}
}
