/*
 * Registers the RecipeThumbnailConfig table under the Recipe parent with KeyType.String. It builds
 * the nine field definitions in a temporary dictionary before assigning m_fields, and it offers
 * the same typed lookups as the other tables. The constructor passes its base arguments by
 * position, in the order name, key type, parent, row factory.
 */
using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex {
	public class RecipeThumbnailConfigTable : TableBase {

		public RecipeThumbnailConfigTable(Func<string, RowBase> rowFactory)
			: base(RecipeThumbnailConfigSchema.TableName, KeyType.String, "Recipe", rowFactory) {
			// Built in a local and assigned once at the end; Dictionary.Add throws
			// ArgumentException if two entries share a field name.
			var tmp = new Dictionary<string, FieldBase>();
			tmp.Add(RecipeThumbnailConfigSchema.FieldcleanThumbnail, new FieldBase(RecipeThumbnailConfigSchema.FieldcleanThumbnail, FieldType.String, false, "Thumbnail"));
			tmp.Add(RecipeThumbnailConfigSchema.FieldcoalThumbnail, new FieldBase(RecipeThumbnailConfigSchema.FieldcoalThumbnail, FieldType.String, false, "Thumbnail"));
			tmp.Add(RecipeThumbnailConfigSchema.FielddefaultThumbnail, new FieldBase(RecipeThumbnailConfigSchema.FielddefaultThumbnail, FieldType.String, false, "Thumbnail"));
			tmp.Add(RecipeThumbnailConfigSchema.FieldemptyPlateThumbnail, new FieldBase(RecipeThumbnailConfigSchema.FieldemptyPlateThumbnail, FieldType.String, false, "Thumbnail"));
			tmp.Add(RecipeThumbnailConfigSchema.FieldfullPlateThumbnail, new FieldBase(RecipeThumbnailConfigSchema.FieldfullPlateThumbnail, FieldType.String, false, "Thumbnail"));
			tmp.Add(RecipeThumbnailConfigSchema.FieldlevelCompleteThumbnail, new FieldBase(RecipeThumbnailConfigSchema.FieldlevelCompleteThumbnail, FieldType.String, false, "Thumbnail"));
			tmp.Add(RecipeThumbnailConfigSchema.FieldlevelInfoThumbnail, new FieldBase(RecipeThumbnailConfigSchema.FieldlevelInfoThumbnail, FieldType.String, false, "Thumbnail"));
			tmp.Add(RecipeThumbnailConfigSchema.FieldrescueThumbnail, new FieldBase(RecipeThumbnailConfigSchema.FieldrescueThumbnail, FieldType.String, false, "Thumbnail"));
			tmp.Add(RecipeThumbnailConfigSchema.FieldsagaThumbnail, new FieldBase(RecipeThumbnailConfigSchema.FieldsagaThumbnail, FieldType.String, false, "Thumbnail"));
			m_fields = tmp;
		}

		public RecipeThumbnailConfig GetByKey(string key) {
			return m_data[key] as RecipeThumbnailConfig;
		}


		public bool TryGetByKey(string key, out RecipeThumbnailConfig row) {
			row = null;
			// Returns false both when the key is absent and when the stored row is not a
			// RecipeThumbnailConfig.
			if (m_data.ContainsKey(key)) {
				row = m_data[key] as RecipeThumbnailConfig;
				return row != null;
			}

			return false;
		}

		public Dictionary<string, RecipeThumbnailConfig> GetRows() {
			// Uses a direct cast rather than as, so a stored row of another type throws
			// InvalidCastException instead of giving a null value.
			return m_data.ToDictionary(entry => entry.Key, entry => (RecipeThumbnailConfig)entry.Value);
		}
	}
}
