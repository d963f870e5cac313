/*
 * Has the same shape as WinConditionDestroyTiles under its own table name. It holds two enum list
 * fields for tile colours and types, offers a checked lookup, and gives getters that unbox each
 * stored element into the TelleFen enum.
 */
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

		public bool TryGetByKey(string key, out WinConditionMatchTiles row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as WinConditionMatchTiles;
				// Returns false, with row null, for an absent key or a row of another type.
				return row != null;
			}
			return false;
		}
	}

	public class WinConditionMatchTiles : RowBase
	{
		public WinConditionMatchTiles(string key, GameDB gameDB) : base(key)
		{
		}

		public List<TelleFen.TileColor> tileColorsVal { get { return (GetValue(WinConditionMatchTilesSchema.FieldtileColors) as List<object>).Select(objVal => (TelleFen.TileColor)objVal).ToList(); } }
		/// <summary>
		/// An element boxed as the enum's underlying integer type also unboxes to the enum; any
		/// other boxed type throws InvalidCastException.
		/// </summary>
		public List<TelleFen.TileType> tileTypesVal { get { return (GetValue(WinConditionMatchTilesSchema.FieldtileTypes) as List<object>).Select(objVal => (TelleFen.TileType)objVal).ToList(); } }
	}
}
