/*
 * Defines the CameraConfig table, whose rows hold four integer settings, and gives typed access to
 * them. CameraConfigTable registers the columns as single Int values and offers key lookup plus a
 * full typed copy of its rows. CameraConfig ignores the GameDB it is given because it has no
 * reference columns to resolve.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class CameraConfigSchema
	{
		public static string TableName = "CameraConfig";
		public static string FieldmaxVisibleRows = "maxVisibleRows";
		public static string FieldrowsMargin = "rowsMargin";
		public static string Fieldpadding = "padding";
		public static string FieldrowFocus = "rowFocus";
	}

	public class CameraConfigTable : TableBase
	{
		public CameraConfigTable(Func<string, RowBase> rowFactory) : base(CameraConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ CameraConfigSchema.FieldmaxVisibleRows, new FieldBase(CameraConfigSchema.FieldmaxVisibleRows, FieldType.Int, false, null) },
				{ CameraConfigSchema.FieldrowsMargin, new FieldBase(CameraConfigSchema.FieldrowsMargin, FieldType.Int, false, null) },
				{ CameraConfigSchema.Fieldpadding, new FieldBase(CameraConfigSchema.Fieldpadding, FieldType.Int, false, null) },
				{ CameraConfigSchema.FieldrowFocus, new FieldBase(CameraConfigSchema.FieldrowFocus, FieldType.Int, false, null) },
			};
		}

		/// <summary>
		/// This is the only single-row lookup here; there is no GetByKey, so callers get false for
		/// a missing key or for a row of another type.
		/// </summary>
		public bool TryGetByKey(string key, out CameraConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as CameraConfig;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, CameraConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (CameraConfig)entry.Value);
		}
	}

	public class CameraConfig : RowBase
	{
		public CameraConfig(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Convert.ChangeType rounds a non-integral stored value to the nearest integer, so 2.6
		/// becomes 3. It throws OverflowException for values outside the int range.
		/// </summary>
		public int maxVisibleRowsVal { get { return (int)Convert.ChangeType(GetValue(CameraConfigSchema.FieldmaxVisibleRows), typeof(int)); } }
		public int rowsMarginVal { get { return (int)Convert.ChangeType(GetValue(CameraConfigSchema.FieldrowsMargin), typeof(int)); } }
		public int paddingVal { get { return (int)Convert.ChangeType(GetValue(CameraConfigSchema.Fieldpadding), typeof(int)); } }
		public int rowFocusVal { get { return (int)Convert.ChangeType(GetValue(CameraConfigSchema.FieldrowFocus), typeof(int)); } }
	}
}
