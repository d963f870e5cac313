/*
 * Defines TileRescue as a table keyed by reference to Tile, with an empty field map, and returns
 * its rows cast to TileRescue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileRescueTable : TableBase
	{
		public TileRescueTable(Func<string, RowBase> rowFactory)
			: base(TileRescueSchema.TableName,KeyType.Reference,"Tile",rowFactory)
		{
			var fields = new Dictionary<string, FieldBase> {
	                };
			m_fields = fields;
		}

		public TileRescue GetByKey(string key)
		{
			return m_data[key] as TileRescue;
		}

		public bool TryGetByKey(string key, out TileRescue row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileRescue;
				return row != null;
			}
			return false;
		}
		public Dictionary<string, TileRescue> GetRows()
		{
			// The returned dictionary is new on each call, so adding or removing entries in it
			// leaves m_data unchanged, though the row objects themselves are shared.
			return m_data.ToDictionary (entry => entry.Key, entry => (TileRescue)entry.Value);
		}
	}
}
