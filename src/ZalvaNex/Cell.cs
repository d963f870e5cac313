/*
 * Defines the Cell table and gives typed access to a cell's resource path, empty flag and layer
 * configuration. The layerConfig column stores a key into CellLayerConfig. Cell resolves that key
 * with CellLayerConfigTable.GetByKey through the GameDB passed at construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class CellSchema
	{
		public static string TableName = "Cell";
		public static string FieldresourcePath = "resourcePath";
		public static string FieldisEmpty = "isEmpty";
		public static string FieldlayerConfig = "layerConfig";
	}

	public class CellTable : TableBase
	{
		public CellTable(Func<string, RowBase> rowFactory) : base(CellSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ CellSchema.FieldresourcePath, new FieldBase(CellSchema.FieldresourcePath, FieldType.String, false, null) },
				{ CellSchema.FieldisEmpty, new FieldBase(CellSchema.FieldisEmpty, FieldType.Bool, false, null) },
				{ CellSchema.FieldlayerConfig, new FieldBase(CellSchema.FieldlayerConfig, FieldType.Reference, false, "CellLayerConfig") },
			};
		}

		/// <summary>
		/// Returns false for a missing key or for a row that is not a Cell; CellTable has no
		/// GetByKey.
		/// </summary>
		public bool TryGetByKey(string key, out Cell row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Cell;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, Cell> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (Cell)entry.Value);
		}
	}

	public class Cell : RowBase
	{
		private GameDB m_gameDB;

		public Cell(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(CellSchema.FieldresourcePath), typeof(string)); } }
		/// <summary>
		/// Convert.ChangeType also accepts text such as "True" or "false" for this flag, while a
		/// null value throws.
		/// </summary>
		public bool isEmptyVal { get { return (bool)Convert.ChangeType(GetValue(CellSchema.FieldisEmpty), typeof(bool)); } }
		public string layerConfigKeyVal { get { return (string)Convert.ChangeType(GetValue(CellSchema.FieldlayerConfig), typeof(string)); } }
		public CellLayerConfig layerConfigVal { get { return layerConfigKeyVal != null ? m_gameDB.CellLayerConfigTable.GetByKey(layerConfigKeyVal) : null; } }
	}
}
