namespace ZalvaNex
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;
	using UnityEngine;
	using GameDBLibrary;

	/// <summary>
	/// Table for ZalvaNex.RecipeTileCollectorConfig
	/// </summary>
	public class RecipeTileCollectorConfigTable : TableBase
	{
		/// <summary>
		/// Constructor for RecipeTileCollectorConfigTable
		/// </summary>
		public RecipeTileCollectorConfigTable (System.Func<string, RowBase> rowFactory) : base(ZalvaNex.RecipeTileCollectorConfigSchema.TableName, KeyType.String, null, rowFactory)
		{
			// get the 'this' reference
			var self = this;

			// load fields
			var fields = new Dictionary<string, FieldBase>();
			// Each field is keyed by its schema name, and Dictionary.Add throws on a repeated key,
			// so every schema field name must stay distinct. The last argument names the table a
			// RowId field points to, or the enum type for the Enum field.
			fields.Add (RecipeTileCollectorConfigSchema.FieldrecipeId, new FieldBase(RecipeTileCollectorConfigSchema.FieldrecipeId, FieldType.RowId, false, "Recipe"));
			fields.Add (RecipeTileCollectorConfigSchema.FieldtileCollectorId, new FieldBase(RecipeTileCollectorConfigSchema.FieldtileCollectorId, FieldType.RowId, false, "StageTileCollectorZone"));
			fields.Add (RecipeTileCollectorConfigSchema.FieldtileCollectorType, new FieldBase(RecipeTileCollectorConfigSchema.FieldtileCollectorType, FieldType.Enum, false, typeof(Priravex.BSM.TileCollectorType)));
			fields.Add (RecipeTileCollectorConfigSchema.FieldtileRescueId, new FieldBase(RecipeTileCollectorConfigSchema.FieldtileRescueId, FieldType.RowId, false, "TileRescue"));
			fields.Add (RecipeTileCollectorConfigSchema.FieldwinConditionId, new FieldBase(RecipeTileCollectorConfigSchema.FieldwinConditionId, FieldType.RowId, false, "WinCondition"));
			fields.Add (RecipeTileCollectorConfigSchema.FieldwinConditionThumbnail, new FieldBase(RecipeTileCollectorConfigSchema.FieldwinConditionThumbnail, FieldType.RowId, false, "Thumbnail"));
			// Assigned only once every field is in place, so the table never holds a partial field
			// set.
			self.m_fields = fields;
		}

		/// <summary>
		/// Get a single row by it's key, returns null if not found
		/// </summary>
		public RecipeTileCollectorConfig GetByKey(string key)
		{
			// The "as" cast yields null when the stored row is not a RecipeTileCollectorConfig.
			return m_data [key] as RecipeTileCollectorConfig;
		}

		/// <summary>
		/// Try to get a single row by it's key, returns false if not found
		/// </summary>
		public bool TryGetByKey (string key, out RecipeTileCollectorConfig row)
		{
			row = null;
			// Checking the key first lets a missing key return false, with row left null, instead
			// of indexing into the data.
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as RecipeTileCollectorConfig;
				// A key that exists but holds a row of another type also returns false.
				return row != null;
			}
			return false;
		}

		/// <summary>
		/// Get all rows as a enumerable IDictionary of key-value pairs
		/// </summary>
		public System.Collections.Generic.Dictionary<string, ZalvaNex.RecipeTileCollectorConfig> GetRows ()
		{
			// This builds a new dictionary on every call, so changes to it do not reach the table.
			// The direct cast throws InvalidCastException if any stored row is not a
			// RecipeTileCollectorConfig.
			return m_data.ToDictionary(entry => entry.Key, entry => (ZalvaNex.RecipeTileCollectorConfig)entry.Value);
		}
	}
}
