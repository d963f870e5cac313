using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex {



/// <summary>
/// Rows of this table belong under the "Product" parent table and are keyed by a single column.
/// </summary>
public class ProductSkinTable : TableBase
{
	public ProductSkinTable (Func<string, RowBase> rowFactory) : base (
		name: ProductSkinSchema.TableName,
		keyType: KeyType.SingleColumn,
		parent: "Product",
		rowFactory: rowFactory)
	{

		// The only own field is a reference to a row in the "ItemSkin" table.
		m_fields = new Dictionary<string,FieldBase> {
			{ ProductSkinSchema.FieldskinId, new FieldBase(
				name: ProductSkinSchema.FieldskinId,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "ItemSkin") },
		};

	}

	/// <summary>
	/// Throws KeyNotFoundException when the key is absent; returns null when the stored row is not
	/// a ProductSkin.
	/// </summary>
	public ProductSkin GetByKey(string key) { return m_data[key] as ProductSkin; }

	/// <summary>
	/// Returns false both for a missing key and for a stored row of another type.
	/// </summary>
	public Boolean TryGetByKey(string key, out ProductSkin row) {
		row = null;
		if (!m_data.ContainsKey(key)) return false;

		row = m_data[key] as ProductSkin;
		return (row != null);
	}

	public Dictionary <string, ProductSkin> GetRows()
	{
		// Builds a new dictionary on each call, so changes to it do not reach the table.
		return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as ProductSkin);
	}
}
}
