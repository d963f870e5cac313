using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class LayerMovesCountDownSchema
	{
		public static string TableName = "LayerMovesCountDown";
		public static string Fieldmoves = "moves";
	}

	public class LayerMovesCountDownTable : TableBase
	{
		public LayerMovesCountDownTable(Func<string, RowBase> rowFactory) : base(LayerMovesCountDownSchema.TableName, KeyType.Reference, "Layer", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerMovesCountDownSchema.Fieldmoves, new FieldBase(LayerMovesCountDownSchema.Fieldmoves, FieldType.Int, false, null) },
			};
		}

		public LayerMovesCountDown GetByKey(string key)
		{
			return m_data[key] as LayerMovesCountDown;
		}

		public bool TryGetByKey(string key, out LayerMovesCountDown row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as LayerMovesCountDown;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, LayerMovesCountDown> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (LayerMovesCountDown)entry.Value);
		}
	}

	public class LayerMovesCountDown : RowBase
	{
		private GameDB m_gameDB;

		public LayerMovesCountDown(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public int movesVal { get { return (int)Convert.ChangeType(GetValue(LayerMovesCountDownSchema.Fieldmoves), typeof(int)); } }
	}
}
