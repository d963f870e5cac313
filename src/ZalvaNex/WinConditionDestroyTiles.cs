/*
 * Defines the WinConditionDestroyTiles table, whose two list fields hold TelleFen tile colours and
 * tile types, and a row class that turns each stored list into a typed enum list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class WinConditionDestroyTilesSchema
	{
		public static string TableName = "WinConditionDestroyTiles";
		public static string FieldtileColors = "tileColors";
		public static string FieldtileTypes = "tileTypes";
	}

	public class WinConditionDestroyTilesTable : TableBase
	{
		public WinConditionDestroyTilesTable(Func<string, RowBase> rowFactory) : base(WinConditionDestroyTilesSchema.TableName, KeyType.KeyString, "WinCondition", rowFactory)
		{
			// For Enum fields the last FieldBase argument is the enum type itself, and the third
			// argument is true, as for the other fields read back as lists here.
			m_fields = new Dictionary<string, FieldBase>
			{
				{ WinConditionDestroyTilesSchema.FieldtileColors, new FieldBase(WinConditionDestroyTilesSchema.FieldtileColors, FieldType.Enum, true, typeof(TelleFen.TileColor)) },
				{ WinConditionDestroyTilesSchema.FieldtileTypes, new FieldBase(WinConditionDestroyTilesSchema.FieldtileTypes, FieldType.Enum, true, typeof(TelleFen.TileType)) },
			};
		}

		public bool TryGetByKey(string key, out WinConditionDestroyTiles row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as WinConditionDestroyTiles;
				return row != null;
			}
			return false;
		}
	}

	public class WinConditionDestroyTiles : RowBase
	{
		public WinConditionDestroyTiles(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Each element is unboxed, not converted, so an element stored as a string or long throws
		/// InvalidCastException. A stored value that is not a List&lt;object&gt; makes Select throw
		/// ArgumentNullException.
		/// </summary>
		public List<TelleFen.TileColor> tileColorsVal { get { return (GetValue(WinConditionDestroyTilesSchema.FieldtileColors) as List<object>).Select(objVal => (TelleFen.TileColor)objVal).ToList(); } }
		public List<TelleFen.TileType> tileTypesVal { get { return (GetValue(WinConditionDestroyTilesSchema.FieldtileTypes) as List<object>).Select(objVal => (TelleFen.TileType)objVal).ToList(); } }
	}
}
