/*
 * Defines a child table of Product, keyed by one column, that declares no fields, so its rows
 * carry only their key. The schema names one known key, and the table offers the same typed
 * lookups as the other tables in this namespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex {



public class ProductSoftCoin : RowBase
{
	private GameDB m_gameDB;

	public ProductSoftCoin(string key, GameDB gameDB) : base(key)
	{
		m_gameDB = gameDB;
	}
}

public static class ProductSoftCoinSchema
{
	public static string TableName = "ProductSoftCoin";

	public static string Keyp_softCoin = "p_softCoin";
}

public class ProductSoftCoinTable : TableBase
{
	public ProductSoftCoinTable (Func<string, RowBase> rowFactory) : base (
		name: ProductSoftCoinSchema.TableName,
		keyType: KeyType.SingleColumn,
		parent: "Product",
		rowFactory: rowFactory)
	{

		m_fields = new Dictionary<string,FieldBase> {
		};

	}

	public ProductSoftCoin GetByKey(string key) { return m_data[key] as ProductSoftCoin; }

	public Boolean TryGetByKey(string key, out ProductSoftCoin row) {
		row = null;
		if (!m_data.ContainsKey(key)) return false;

		row = m_data[key] as ProductSoftCoin;
		return (row != null);
	}

	public Dictionary <string, ProductSoftCoin> GetRows()
	{
		// Each value is cast with as, so a stored row of another type stays in the result with a
		// null value rather than being dropped.
		return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as ProductSoftCoin);
	}
}
}
