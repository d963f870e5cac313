/*
 * Defines the LayerCell table, which holds one isBlocker flag per row. Unlike the other tables
 * here, it is built with KeyType.Reference and the Layer table name rather than KeyType.None,
 * which ties its keys to the Layer table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerCellSchema
	{
		public static string TableName = "LayerCell";
		public static string FieldisBlocker = "isBlocker";
	}

	public class LayerCellTable : TableBase
	{
		public LayerCellTable(Func<string, RowBase> rowFactory) : base(LayerCellSchema.TableName, KeyType.Reference, "Layer", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerCellSchema.FieldisBlocker, new FieldBase(LayerCellSchema.FieldisBlocker, FieldType.Bool, false, null) },
			};
		}
	}

	public class LayerCell : RowBase
	{
		public LayerCell(string key, GameDB gameDB) : base(key)
		{
		}
	}
}
