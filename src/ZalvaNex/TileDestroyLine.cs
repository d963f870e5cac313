/*
 * Defines the TileDestroyLine table with an int damage field and a float delay field. It adds a
 * lookup that returns false instead of throwing for an absent key, and a row class that converts
 * the stored values to int and float.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class TileDestroyLineSchema
	{
		public static string TableName = "TileDestroyLine";
		public static string Fielddamage = "damage";
		public static string Fielddelay = "delay";
	}

	public class TileDestroyLineTable : TableBase
	{
		public TileDestroyLineTable(Func<string, RowBase> rowFactory) : base(TileDestroyLineSchema.TableName, KeyType.Reference, "Tile", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ TileDestroyLineSchema.Fielddamage, new FieldBase(TileDestroyLineSchema.Fielddamage, FieldType.Int, false, null) },
				{ TileDestroyLineSchema.Fielddelay, new FieldBase(TileDestroyLineSchema.Fielddelay, FieldType.Float, false, null) },
			};
		}

		public bool TryGetByKey(string key, out TileDestroyLine row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as TileDestroyLine;
				return row != null;
			}
			return false;
		}
	}

	public class TileDestroyLine : RowBase
	{
		public TileDestroyLine(string key, GameDB gameDB) : base(key)
		{
		}

		public int damageVal { get { return (int)Convert.ChangeType(GetValue(TileDestroyLineSchema.Fielddamage), typeof(int)); } }
		/// <summary>
		/// Convert.ChangeType uses the current culture: if a string "1,5" were stored, it would
		/// become 1.5 under a culture with a decimal comma but 15 under en-US. A null value throws
		/// InvalidCastException.
		/// </summary>
		public float delayVal { get { return (float)Convert.ChangeType(GetValue(TileDestroyLineSchema.Fielddelay), typeof(float)); } }
	}
}
