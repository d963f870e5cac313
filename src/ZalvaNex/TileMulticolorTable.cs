/*
 * Defines TileMulticolor as a table keyed by reference to Tile, with one Bool field, and returns
 * rows cast to TileMulticolor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileMulticolorTable : TableBase
	{
		public TileMulticolorTable(Func<string, RowBase> rowFactory)
			: base(TileMulticolorSchema.TableName,KeyType.Reference,"Tile",rowFactory)
		{
			var fields = new Dictionary<string, FieldBase> {
				{TileMulticolorSchema.FielddestroyOnMatch, new FieldBase(TileMulticolorSchema.FielddestroyOnMatch, FieldType.Bool,false,null)}
	                };
			m_fields = fields;
		}

		public TileMulticolor GetByKey(string key)
		{
			// The as cast yields null rather than throwing when the stored row is not a
			// TileMulticolor, so a caller can get null for a key that is present.
			return m_data[key] as TileMulticolor;
		}

		public bool TryGetByKey(string key, out TileMulticolor row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileMulticolor;
				return row != null;
			}
			return false;
		}
		public Dictionary<string, TileMulticolor> GetRows()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (TileMulticolor)entry.Value);
		}
	}
}
