/*
 * Defines PlaceMeta rows, which read scalar and link fields through GetValue and resolve keys
 * through GameDB tables. The recipes field holds a list of keys rather than one key.
 */
using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex
{
	public class PlaceMeta : RowBase
	{
		private GameDB m_gameDB;

		public PlaceMeta (string key, GameDB gameDB) : base (key) {
			m_gameDB = gameDB;
		}

		public string flagThumbnailKeyVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlaceMetaSchema.FieldflagThumbnail), typeof(string));
				return val;
			}
		}
			
		public Thumbnail flagThumbnailVal {
			get {
				return flagThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(flagThumbnailKeyVal) : null;
			}
		}

		public int minLevelIndexVal {
			get {
				// Convert.ChangeType throws if the stored value is null, because int is a value
				// type.
				var val = (int)Convert.ChangeType (GetValue (PlaceMetaSchema.FieldminLevelIndex), typeof(int));
				return val;
			}
		}

		public bool mustShowVal {
			get {
				var val = (bool)Convert.ChangeType (GetValue (PlaceMetaSchema.FieldmustShow), typeof(bool));
				return val;
			}
		}

		public string nameKeyVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlaceMetaSchema.Fieldname), typeof(string));
				return val;
			}
		}
			
		public LocalizationKey nameVal {
			get {
				return nameKeyVal != null ? m_gameDB.LocalizationKeyTable.GetByKey(nameKeyVal) : null;
			}
		}

		public List<string> recipesKeyVal {
			get {
				// The stored value must be a List<object>. Each element is converted to a string,
				// so two stored keys give a two-element List<string>.
				var val = ((GetValue (PlaceMetaSchema.Fieldrecipes) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string)))).ToList();
				return val;
			}
		}

		public List<Recipe> recipesVal {
			get {
				// Null keys map to null entries, so the result keeps the order and length of
				// recipesKeyVal. For example, ["a", null] becomes [Recipe a, null]. Each read
				// builds a new list.
				return ((this.recipesKeyVal).Select(key => key != null ? m_gameDB.RecipeTable.GetByKey(key) : null)).ToList();
			}
		}
	}
}
