/*
 * Defines the LayerMovesCountDown table with one int field, moves. The schema constant serves as
 * both the dictionary key and the FieldBase name, so a lookup by name always matches the field's
 * own name.
 */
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
		/// <summary>
		/// Like LayerGolem and LayerTile, this table pairs KeyType.Reference with the Layer table
		/// name.
		/// </summary>
		public LayerMovesCountDownTable(Func<string, RowBase> rowFactory) : base(LayerMovesCountDownSchema.TableName, KeyType.Reference, "Layer", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ LayerMovesCountDownSchema.Fieldmoves, new FieldBase(LayerMovesCountDownSchema.Fieldmoves, FieldType.Int, false, null) },
			};
		}
	}

	public class LayerMovesCountDown : RowBase
	{
		public LayerMovesCountDown(string key, GameDB gameDB) : base(key)
		{
		}
	}
}
