/*
 * Typed view over the ProductInApp table. The constructor registers five field definitions with
 * the base table. The accessors read the base's m_data map and cast each stored row to
 * ProductInApp, returning one row by key or all rows as a dictionary.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZalvaNex
{
	public class ProductInAppTable : GameDBLibrary.TableBase
	{
		public ProductInAppTable (System.Func<string, GameDBLibrary.RowBase> rowFactory) : base (ProductInAppSchema.TableName, GameDBLibrary.KeyType.String, "Product", rowFactory)
		{
			m_fields = new Dictionary<string, GameDBLibrary.FieldBase> ()
			{
				{ProductInAppSchema.FieldamazonId, new GameDBLibrary.FieldBase (ProductInAppSchema.FieldamazonId, GameDBLibrary.FieldType.String, false, null)},
				{ProductInAppSchema.FieldandroidId, new GameDBLibrary.FieldBase (ProductInAppSchema.FieldandroidId, GameDBLibrary.FieldType.String, false, null)},
				{ProductInAppSchema.FieldcurrencySymbol, new GameDBLibrary.FieldBase (ProductInAppSchema.FieldcurrencySymbol, GameDBLibrary.FieldType.String, false, null)},
				{ProductInAppSchema.FieldiOSId, new GameDBLibrary.FieldBase (ProductInAppSchema.FieldiOSId, GameDBLibrary.FieldType.String, false, null)},
				{ProductInAppSchema.FieldrealPrice, new GameDBLibrary.FieldBase (ProductInAppSchema.FieldrealPrice, GameDBLibrary.FieldType.Float, false, null)},
			};
		}

		public ProductInApp GetByKey (string key)
		{
			// Reads through the indexer with no check, so this method does not handle a missing
			// key; a row of another type gives null through the as cast.
			return m_data[key] as ProductInApp;
		}

		public bool TryGetByKey (string key, out ProductInApp row)
		{
			row = null;
			// Checks ContainsKey first, so an absent key returns false with row still null.
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as ProductInApp;
				if (row == null) {
					return false;
				}
				return true;
			} else {
				return false;
			}
		}

		public Dictionary<string, ProductInApp> GetRows ()
		{
			// Builds a new dictionary on each call; the hard cast throws if any stored row is not
			// a ProductInApp.
			return m_data.ToDictionary (entry => entry.Key, entry => (ProductInApp)entry.Value);
		}
	}
}
