/*
 * Defines TileMimetic as a table keyed by reference to Tile, with a single Float field, and
 * returns its rows cast to TileMimetic.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileMimeticTable : TableBase
	{
		public TileMimeticTable(Func<string, RowBase> rowFactory)
			: base(TileMimeticSchema.TableName,KeyType.Reference,"Tile",rowFactory)
		{
			var fields = new Dictionary<string, FieldBase> {
				{TileMimeticSchema.FieldmatchDelay, new FieldBase(TileMimeticSchema.FieldmatchDelay, FieldType.Float,false,null)}
	                };
			m_fields = fields;
		}

		public TileMimetic GetByKey(string key)
		{
			return m_data[key] as TileMimetic;
		}

		public bool TryGetByKey(string key, out TileMimetic row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileMimetic;
				return row != null;
			}
			return false;
		}
		public Dictionary<string, TileMimetic> GetRows()
		{
			// Builds a new dictionary on each call. The hard cast throws InvalidCastException if
			// any stored row is not a TileMimetic, where TryGetByKey would return false.
			return m_data.ToDictionary (entry => entry.Key, entry => (TileMimetic)entry.Value);
		}
	}
}
