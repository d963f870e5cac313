using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex
{
	public class PlaceTable : TableBase
	{
		/// <summary>
		/// Internal keys: Place is a parent table that PlaceMetaTable links to by key.
		/// </summary>
		public PlaceTable (Func<string, RowBase> rowFactory) : base (PlaceSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase> () {
				{ PlaceSchema.FieldbackgroundId, new FieldBase (PlaceSchema.FieldbackgroundId, FieldType.Link, false, "StageBackground") },
				{ PlaceSchema.Fielddescription, new FieldBase (PlaceSchema.Fielddescription, FieldType.Link, false, "LocalizationKey") },
				{ PlaceSchema.Fieldname, new FieldBase (PlaceSchema.Fieldname, FieldType.Link, false, "LocalizationKey") },
				{ PlaceSchema.FieldresourcePath, new FieldBase (PlaceSchema.FieldresourcePath, FieldType.Text, false, null) },
				{ PlaceSchema.Fieldthumbnail, new FieldBase (PlaceSchema.Fieldthumbnail, FieldType.Link, false, "Thumbnail") },
				{ PlaceSchema.FieldzoneTrigger, new FieldBase (PlaceSchema.FieldzoneTrigger, FieldType.Text, false, null) },
			};
		}

		/// Get a Place from the table by its key
		public Place GetByKey (string key)
		{	
			// Throws if absent; null only when the stored row is not a Place.
			return m_data [key] as Place;
		}

		/// Try getting a Place from the table by its key. Returns false if there is no row with the given key
		public bool TryGetByKey (string key, out Place row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as Place;
				// Returns false for a wrong-type row even though the key exists.
				return row != null;
			}
			return false;
		}

		/// Get all the Place rows in this table
		public Dictionary<string, Place> GetRows ()
		{	
			// Each call allocates a new dictionary; cache the result in hot paths.
			return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as Place);
		}
	}
}
