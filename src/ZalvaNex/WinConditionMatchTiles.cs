using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class WinConditionMatchTilesSchema
	{
		public static string TableName = "WinConditionMatchTiles";
		public static string FieldtileColors = "tileColors";
		public static string FieldtileTypes = "tileTypes";
	}

	public class WinConditionMatchTilesTable : TableBase
	{
		public WinConditionMatchTilesTable(Func<string, RowBase> rowFactory) : base(WinConditionMatchTilesSchema.TableName, KeyType.KeyString, "WinCondition", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ WinConditionMatchTilesSchema.FieldtileColors, new FieldBase(WinConditionMatchTilesSchema.FieldtileColors, FieldType.Enum, true, typeof(TelleFen.TileColor)) },
				{ WinConditionMatchTilesSchema.FieldtileTypes, new FieldBase(WinConditionMatchTilesSchema.FieldtileTypes, FieldType.Enum, true, typeof(TelleFen.TileType)) },
			};
		}

		public WinConditionMatchTiles GetByKey(string key)
		{
			return m_data[key] as WinConditionMatchTiles;
		}

		public bool TryGetByKey(string key, out WinConditionMatchTiles row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as WinConditionMatchTiles;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, WinConditionMatchTiles> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (WinConditionMatchTiles)entry.Value);
		}
	}

	public class WinConditionMatchTiles : RowBase
	{
		private GameDB m_gameDB;

		public WinConditionMatchTiles(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public List<TelleFen.TileColor> tileColorsVal { get { return (GetValue(WinConditionMatchTilesSchema.FieldtileColors) as List<object>).Select(objVal => (TelleFen.TileColor)objVal).ToList(); } }
		public List<TelleFen.TileType> tileTypesVal { get { return (GetValue(WinConditionMatchTilesSchema.FieldtileTypes) as List<object>).Select(objVal => (TelleFen.TileType)objVal).ToList(); } }
	}
}
