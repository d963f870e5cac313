/*
 * Maps the ProductSkin table's one skinId column, a FieldType.KeyValue tagged "ItemSkin", to a row
 * class whose skinIdVal resolves the stored key through the GameDB's ItemSkinTable. The table's
 * lookups cast m_data entries to ProductSkin, and ProductSkinSchema supplies the table and column
 * names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Assertions;
using GameDBLibrary;
using Priravex.BSM;
// disable warnings about unused variables
#pragma warning disable 0219
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantUsingDirective
// ReSharper disable ConvertToAutoProperty
// ReSharper disable InconsistentNaming

namespace ZalvaNex
{
	public class ProductSkin : RowBase
	{
		private GameDB m_gameDB;

		public ProductSkin(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string skinIdKeyVal
		{
			get
			{
				return (string)System.Convert.ChangeType(GetValue(ProductSkinSchema.FieldskinId), typeof(string));
			}
		}

		public ItemSkin skinIdVal
		{
			get
			{
				// A null skinId returns null without touching m_gameDB; any other key goes
				// unchanged to ItemSkinTable.GetByKey.
				return skinIdKeyVal != null ? m_gameDB.ItemSkinTable.GetByKey(skinIdKeyVal) : null;
			}
		}
	}

	public class ProductSkinTable : TableBase
	{
		public ProductSkinTable(System.Func<string, RowBase> rowFactory) : base(ProductSkinSchema.TableName, KeyType.Primary, "Product", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>()
			{
				{ ProductSkinSchema.FieldskinId,
					new FieldBase(
						ProductSkinSchema.FieldskinId,
						FieldType.KeyValue, false, "ItemSkin")
				}
				
			};
		}
		
		public ProductSkin GetByKey(string key)
		{
			// The cast is direct, so a stored entry of another type throws InvalidCastException
			// instead of returning null as ProductRecipeTable does.
			return (ProductSkin)m_data[key];
		}
		
		public bool TryGetByKey(string key, out ProductSkin row)
		{
			row = null;
			if(m_data.ContainsKey(key))
			{
				row = (ProductSkin)m_data[key];
				// False only when the key maps to null; an entry of the wrong type throws at the
				// cast above.
				return row != null;
			}
			return false;
		}

		public Dictionary<string, ProductSkin> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (ProductSkin)entry.Value);
		}
	}

	public static class ProductSkinSchema
	{
		public static string
			TableName = "ProductSkin",
			FieldskinId = "skinId";
	}

}
// ReSharper restore RedundantUsingDirective
// ReSharper restore RedundantNameQualifier
// ReSharper restore InconsistentNaming
#pragma warning restore 0219
