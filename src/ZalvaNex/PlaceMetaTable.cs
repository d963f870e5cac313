using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex
{
	public class PlaceMetaTable : TableBase
	{
		/// <summary>
		/// Foreign key type with parent "Place": each PlaceMeta row shares its key with a Place
		/// row.
		/// </summary>
		public PlaceMetaTable (Func<string, RowBase> rowFactory) : base (PlaceMetaSchema.TableName, KeyType.Foreign, "Place", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase> () {
				{ PlaceMetaSchema.FieldflagThumbnail, new FieldBase (PlaceMetaSchema.FieldflagThumbnail, FieldType.Link, false, "Thumbnail") },
				{ PlaceMetaSchema.FieldminLevelIndex, new FieldBase (PlaceMetaSchema.FieldminLevelIndex, FieldType.Integer, false, null) },
				{ PlaceMetaSchema.FieldmustShow, new FieldBase (PlaceMetaSchema.FieldmustShow, FieldType.Bool, false, null) },
				{ PlaceMetaSchema.Fieldname, new FieldBase (PlaceMetaSchema.Fieldname, FieldType.Link, false, "LocalizationKey") },
				{ PlaceMetaSchema.Fieldrecipes, new FieldBase (PlaceMetaSchema.Fieldrecipes, FieldType.Link, true, "Recipe") },
			};
		}

		/// Get a PlaceMeta from the table by its key
		public PlaceMeta GetByKey (string key)
		{	
			// Throws on an absent key; use TryGetByKey when a Place may lack metadata.
			return m_data [key] as PlaceMeta;
		}

		/// Try getting a PlaceMeta from the table by its key. Returns false if there is no row with the given key
		public bool TryGetByKey (string key, out PlaceMeta row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as PlaceMeta;
				// True only when the row exists and is a PlaceMeta.
				return row != null;
			}
			return false;
		}

		/// Get all the PlaceMeta rows in this table
		public Dictionary<string, PlaceMeta> GetRows ()
		{	
			// Returns a fresh copy each call, so changes to it do not reach the table.
			return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as PlaceMeta);
		}
	}
}
