/*
 * Defines TileExplosive as a table keyed by reference to Tile, with an Int damage field and Float
 * delay and range fields, and looks up rows cast to TileExplosive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileExplosiveTable : TableBase
	{
		public TileExplosiveTable(Func<string, RowBase> rowFactory)
			: base(TileExplosiveSchema.TableName,KeyType.Reference,"Tile",rowFactory)
		{
			var fields = new Dictionary<string, FieldBase> {
				{TileExplosiveSchema.Fielddamage, new FieldBase(TileExplosiveSchema.Fielddamage, FieldType.Int,false,null)},
				{TileExplosiveSchema.Fielddelay, new FieldBase(TileExplosiveSchema.Fielddelay, FieldType.Float,false,null)},
				{TileExplosiveSchema.Fieldrange, new FieldBase(TileExplosiveSchema.Fieldrange, FieldType.Float,false,null)}
	                };
			m_fields = fields;
		}

		public TileExplosive GetByKey(string key)
		{
			// Unlike TryGetByKey, this does not check ContainsKey first, so a missing key gets
			// whatever the m_data indexer does. A row of another type comes back as null.
			return m_data[key] as TileExplosive;
		}

		public bool TryGetByKey(string key, out TileExplosive row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileExplosive;
				return row != null;
			}
			return false;
		}
		public Dictionary<string, TileExplosive> GetRows()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (TileExplosive)entry.Value);
		}
	}
}
