/*
 * Defines the Place row type, which reads its fields from the row store by the names in
 * PlaceSchema and converts each value to a typed property with Convert.ChangeType. Each link field
 * has two properties: a KeyVal property that returns the stored key string, and a Val property
 * that looks up that key in the matching GameDB table.
 */
using GameDBLibrary;
using System;

namespace ZalvaNex
{
	public class Place : RowBase
	{
		/// <summary>
		/// Row lookups for link fields go through this database.
		/// </summary>
		private GameDB m_gameDB;

		public Place (string key, GameDB gameDB) : base (key) {
			m_gameDB = gameDB;
		}

		public string backgroundIdKeyVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlaceSchema.FieldbackgroundId), typeof(string));
				return val;
			}
		}
			
		public StageBackground backgroundIdVal {
			get {
				// A null key returns null without a table lookup; otherwise the key goes to
				// StageBackgroundTable.GetByKey.
				return backgroundIdKeyVal != null ? m_gameDB.StageBackgroundTable.GetByKey(backgroundIdKeyVal) : null;
			}
		}

		public string descriptionKeyVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlaceSchema.Fielddescription), typeof(string));
				return val;
			}
		}
			
		public LocalizationKey descriptionVal {
			get {
				return descriptionKeyVal != null ? m_gameDB.LocalizationKeyTable.GetByKey(descriptionKeyVal) : null;
			}
		}

		public string nameKeyVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlaceSchema.Fieldname), typeof(string));
				return val;
			}
		}
			
		public LocalizationKey nameVal {
			get {
				return nameKeyVal != null ? m_gameDB.LocalizationKeyTable.GetByKey(nameKeyVal) : null;
			}
		}

		/// <summary>
		/// This is a plain text field with no linked table, so there is no resolved counterpart.
		/// </summary>
		public string resourcePathVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlaceSchema.FieldresourcePath), typeof(string));
				return val;
			}
		}

		public string thumbnailKeyVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlaceSchema.Fieldthumbnail), typeof(string));
				return val;
			}
		}
			
		public Thumbnail thumbnailVal {
			get {
				return thumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal) : null;
			}
		}

		public string zoneTriggerVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlaceSchema.FieldzoneTrigger), typeof(string));
				return val;
			}
		}
	}
}
