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

		public LayerCell GetByKey(string key)
		{
			return m_data[key] as LayerCell;
		}

		public bool TryGetByKey(string key, out LayerCell row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as LayerCell;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, LayerCell> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (LayerCell)entry.Value);
		}
	}

	public class LayerCell : RowBase
	{
		private GameDB m_gameDB;

		public LayerCell(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public bool isBlockerVal { get { return (bool)Convert.ChangeType(GetValue(LayerCellSchema.FieldisBlocker), typeof(bool)); } }
	}
}
