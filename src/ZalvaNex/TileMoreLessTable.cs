/*
 * Defines TileMoreLess as a table keyed by reference to Tile, with one Int, one Bool and four
 * String fields, and offers lookups that cast stored rows to TileMoreLess.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileMoreLessTable : TableBase
	{
		public TileMoreLessTable(Func<string, RowBase> rowFactory)
			: base(TileMoreLessSchema.TableName,KeyType.Reference,"Tile",rowFactory)
		{
			// Each dictionary key is the same schema name passed to its FieldBase, so the key and
			// the field's own name agree.
			var fields = new Dictionary<string, FieldBase> {
				{TileMoreLessSchema.Fieldamount, new FieldBase(TileMoreLessSchema.Fieldamount, FieldType.Int,false,null)},
				{TileMoreLessSchema.FieldgoToLessTrigger, new FieldBase(TileMoreLessSchema.FieldgoToLessTrigger, FieldType.String,false,null)},
				{TileMoreLessSchema.FieldgoToMoreTrigger, new FieldBase(TileMoreLessSchema.FieldgoToMoreTrigger, FieldType.String,false,null)},
				{TileMoreLessSchema.FieldisPositive, new FieldBase(TileMoreLessSchema.FieldisPositive, FieldType.Bool,false,null)},
				{TileMoreLessSchema.FieldstartLessTrigger, new FieldBase(TileMoreLessSchema.FieldstartLessTrigger, FieldType.String,false,null)},
				{TileMoreLessSchema.FieldstartMoreTrigger, new FieldBase(TileMoreLessSchema.FieldstartMoreTrigger, FieldType.String,false,null)}
	                };
			m_fields = fields;
		}

		public TileMoreLess GetByKey(string key)
		{
			return m_data[key] as TileMoreLess;
		}

		/// <summary>
		/// Checks ContainsKey before indexing, so a missing key returns false instead of reaching
		/// the indexer. A present row of another type also returns false.
		/// </summary>
		public bool TryGetByKey(string key, out TileMoreLess row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileMoreLess;
				return row != null;
			}
			return false;
		}
		public Dictionary<string, TileMoreLess> GetRows()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (TileMoreLess)entry.Value);
		}
	}
}
