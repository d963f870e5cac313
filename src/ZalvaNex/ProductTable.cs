/*
 * Describes the root Product table, which has no parent and uses KeyType.NoKey, together with its
 * field-name strings in ProductSchema. It declares eight fields: two strings (description,
 * gameName), two bools (isPersistent, showInStore), and four single references, three into
 * Thumbnail and one into Store. ProductSkinTable and ProductSoftCoinTable both name "Product" as
 * their parent, and the product field of Recipe refers here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex {



public class ProductTable : TableBase
{
	public ProductTable (Func<string, RowBase> rowFactory) : base (
		name: ProductSchema.TableName,
		keyType: KeyType.NoKey,
		parent: null,
		rowFactory: rowFactory)
	{

		// Keyed by field name, and each entry passes the same ProductSchema string as its name, so
		// renaming a field in ProductSchema changes both at once.
		m_fields = new Dictionary<string,FieldBase> {
			{ ProductSchema.FieldbigThumbnail, new FieldBase(
				name: ProductSchema.FieldbigThumbnail,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Thumbnail") },
			{ ProductSchema.Fielddescription, new FieldBase(
				name: ProductSchema.Fielddescription,
				type: FieldType.String,
				isList: false,
				refTableName: null) },
			{ ProductSchema.FieldeventThumbnail, new FieldBase(
				name: ProductSchema.FieldeventThumbnail,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Thumbnail") },
			{ ProductSchema.FieldgameName, new FieldBase(
				name: ProductSchema.FieldgameName,
				type: FieldType.String,
				isList: false,
				refTableName: null) },
			{ ProductSchema.FieldisPersistent, new FieldBase(
				name: ProductSchema.FieldisPersistent,
				type: FieldType.Bool,
				isList: false,
				refTableName: null) },
			{ ProductSchema.FieldshowInStore, new FieldBase(
				name: ProductSchema.FieldshowInStore,
				type: FieldType.Bool,
				isList: false,
				refTableName: null) },
			{ ProductSchema.FieldstoreId, new FieldBase(
				name: ProductSchema.FieldstoreId,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Store") },
			{ ProductSchema.Fieldthumbnail, new FieldBase(
				name: ProductSchema.Fieldthumbnail,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Thumbnail") },
		};

	}

	public Product GetByKey(string key) { return m_data[key] as Product; }

	public Boolean TryGetByKey(string key, out Product row) {
		row = null;
		if (!m_data.ContainsKey(key)) return false;

		row = m_data[key] as Product;
		return (row != null);
	}

	public Dictionary <string, Product> GetRows()
	{
		return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as Product);
	}
}

	public static class ProductSchema
	{
		/// <summary>
		/// These are mutable statics, not constants, so the table registers whatever values they
		/// hold when its constructor runs.
		/// </summary>
		public static string
			TableName = "Product",
			FieldstoreId = "storeId",
			Fielddescription = "description",
			FieldshowInStore = "showInStore",
			FieldisPersistent = "isPersistent",
			Fieldthumbnail = "thumbnail",
			FieldbigThumbnail = "bigThumbnail",
			FieldeventThumbnail = "eventThumbnail",
			FieldgameName = "gameName";
	}
}
