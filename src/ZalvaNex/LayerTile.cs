using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerTileSchema
	{
		public static string TableName = "LayerTile";
		public static string FieldtileId = "tileId";
	}

	public class LayerTileTable : TableBase
	{
		public LayerTileTable(Func<string, RowBase> rowFactory) : base(LayerTileSchema.TableName, KeyType.Reference, "Layer", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerTileSchema.FieldtileId, new FieldBase(LayerTileSchema.FieldtileId, FieldType.Reference, false, "Tile") },
			};
		}

		public LayerTile GetByKey(string key)
		{
			return m_data[key] as LayerTile;
		}

		public bool TryGetByKey(string key, out LayerTile row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as LayerTile;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, LayerTile> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (LayerTile)entry.Value);
		}
	}

	public class LayerTile : RowBase
	{
		private GameDB m_gameDB;

		public LayerTile(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string tileIdKeyVal { get { return (string)Convert.ChangeType(GetValue(LayerTileSchema.FieldtileId), typeof(string)); } }
		public Tile tileIdVal { get { return tileIdKeyVal != null ? m_gameDB.TileTable.GetByKey(tileIdKeyVal) : null; } }
	}
}
