/*
 * Registers the two enum-list fields of WinConditionCollectTiles and offers typed lookups over
 * m_data. The base gets KeyType.KeyString and "WinCondition", as the clean-board and clear-columns
 * tables do.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class WinConditionCollectTilesTable : TableBase
	{
		public WinConditionCollectTilesTable(System.Func<string, RowBase> rowFactory) : base(WinConditionCollectTilesSchema.TableName, KeyType.KeyString, "WinCondition", rowFactory)
		{
			// Enum fields carry their enum Type where Ref fields carry a table name. The true flag
			// marks both fields as lists, which WinConditionCollectTiles reads as List<object>.
			m_fields = new Dictionary<string, FieldBase>{
				{WinConditionCollectTilesSchema.FieldtileColors, new FieldBase(WinConditionCollectTilesSchema.FieldtileColors, FieldType.Enum, true, typeof(TelleFen.TileColor))},
				{WinConditionCollectTilesSchema.FieldtileTypes, new FieldBase(WinConditionCollectTilesSchema.FieldtileTypes, FieldType.Enum, true, typeof(TelleFen.TileType))}
			};
		}

		public WinConditionCollectTiles GetByKey(string key)
		{
			return this.m_data[key] as WinConditionCollectTiles;
		}

		public bool TryGetByKey(string key, out WinConditionCollectTiles row)
		{
			row = null;
			if (this.m_data.ContainsKey(key))
			{
				row = this.m_data[key] as WinConditionCollectTiles;
				return row != null;
			}
			return false;
		}

    	public Dictionary<string, WinConditionCollectTiles> GetRows()
		{
			return m_data.ToDictionary((entry) => entry.Key, (entry) => (WinConditionCollectTiles) entry.Value);
		}
	}
}
