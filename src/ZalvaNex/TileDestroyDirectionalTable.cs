/*
 * Registers the TileDestroyDirectional table's five fields (a flag, an int, a float and two
 * references to Direction) and offers a lookup by key that reports failure instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public class TileDestroyDirectionalTable : TableBase
	{
		public TileDestroyDirectionalTable(Func<string, RowBase> rowFactory) : base(TileDestroyDirectionalSchema.TableName, KeyType.Reference, "Tile", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ TileDestroyDirectionalSchema.FieldchangeDirection, new FieldBase(TileDestroyDirectionalSchema.FieldchangeDirection, FieldType.Bool, false, null) },
				{ TileDestroyDirectionalSchema.Fielddamage, new FieldBase(TileDestroyDirectionalSchema.Fielddamage, FieldType.Int, false, null) },
				{ TileDestroyDirectionalSchema.Fielddelay, new FieldBase(TileDestroyDirectionalSchema.Fielddelay, FieldType.Float, false, null) },
				{ TileDestroyDirectionalSchema.Fielddirections, new FieldBase(TileDestroyDirectionalSchema.Fielddirections, FieldType.Reference, true, "Direction") },
				{ TileDestroyDirectionalSchema.FieldinitialDirection, new FieldBase(TileDestroyDirectionalSchema.FieldinitialDirection, FieldType.Reference, false, "Direction") },
			};
		}

		public bool TryGetByKey(string key, out TileDestroyDirectional row)
		{
			row = null;
			// Gives false, with row left null, both when the key is missing and when the row
			// stored under it is of another type.
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileDestroyDirectional;
				return row != null;
			}
			return false;
		}
	}
}
