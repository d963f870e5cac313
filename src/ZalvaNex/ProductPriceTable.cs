/*
 * Typed view over the ProductPrice table. The constructor declares three Float fields, which
 * ProductPrice reads back as floats. The accessors cast rows from the base m_data map to
 * ProductPrice.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZalvaNex
{
	public class ProductPriceTable : GameDBLibrary.TableBase
	{
		public ProductPriceTable (System.Func<string, GameDBLibrary.RowBase> rowFactory) : base (ProductPriceSchema.TableName, GameDBLibrary.KeyType.String, "Product", rowFactory)
		{
			m_fields = new Dictionary<string, GameDBLibrary.FieldBase> ()
			{
				{ProductPriceSchema.FieldhardCoinPrice, new GameDBLibrary.FieldBase (ProductPriceSchema.FieldhardCoinPrice, GameDBLibrary.FieldType.Float, false, null)},
				{ProductPriceSchema.FieldprogressionPrice, new GameDBLibrary.FieldBase (ProductPriceSchema.FieldprogressionPrice, GameDBLibrary.FieldType.Float, false, null)},
				{ProductPriceSchema.FieldsoftCoinPrice, new GameDBLibrary.FieldBase (ProductPriceSchema.FieldsoftCoinPrice, GameDBLibrary.FieldType.Float, false, null)},
			};
		}

		public ProductPrice GetByKey (string key)
		{
			// This method does not check that the key exists; use TryGetByKey when the key may be
			// absent.
			return m_data[key] as ProductPrice;
		}

		public bool TryGetByKey (string key, out ProductPrice row)
		{
			row = null;
			// Returns false both for an absent key and for a row of another type, leaving row null
			// in each case.
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as ProductPrice;
				if (row == null) {
					return false;
				}
				return true;
			} else {
				return false;
			}
		}

		public Dictionary<string, ProductPrice> GetRows ()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (ProductPrice)entry.Value);
		}
	}
}
