/*
 * Mirrors the TileDestroyLine file for the TileDestroyVerticalLine table. It has the same damage
 * and delay fields, the same checked key lookup and the same converting row getters, under its own
 * schema names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class TileDestroyVerticalLineSchema
	{
		public static string TableName = "TileDestroyVerticalLine";
		public static string Fielddamage = "damage";
		public static string Fielddelay = "delay";
	}

	public class TileDestroyVerticalLineTable : TableBase
	{
		public TileDestroyVerticalLineTable(Func<string, RowBase> rowFactory) : base(TileDestroyVerticalLineSchema.TableName, KeyType.Reference, "Tile", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ TileDestroyVerticalLineSchema.Fielddamage, new FieldBase(TileDestroyVerticalLineSchema.Fielddamage, FieldType.Int, false, null) },
				{ TileDestroyVerticalLineSchema.Fielddelay, new FieldBase(TileDestroyVerticalLineSchema.Fielddelay, FieldType.Float, false, null) },
			};
		}

		public bool TryGetByKey(string key, out TileDestroyVerticalLine row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileDestroyVerticalLine;
				// A row under the key that is not a TileDestroyVerticalLine also gives false, with
				// row null.
				return row != null;
			}
			return false;
		}
	}

	public class TileDestroyVerticalLine : RowBase
	{
		public TileDestroyVerticalLine(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// A stored double is rounded to even by Convert.ChangeType, so 2.5 gives 2 and 3.5 gives
		/// 4; a value beyond int's range throws OverflowException.
		/// </summary>
		public int damageVal { get { return (int)Convert.ChangeType(GetValue(TileDestroyVerticalLineSchema.Fielddamage), typeof(int)); } }
		public float delayVal { get { return (float)Convert.ChangeType(GetValue(TileDestroyVerticalLineSchema.Fielddelay), typeof(float)); } }
	}
}
