/*
 * Declares the StageTileCollectorZone table, with a resourcePath string and a reference to a
 * TileCollector row, and the row type that Stage.tileCollectorZoneVal resolves. The row keeps its
 * GameDB so that tileCollectorVal can follow the reference one level further. This gives the chain
 * from Stage to zone to TileCollector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StageTileCollectorZoneSchema
	{
		public static string TableName = "StageTileCollectorZone";
		public static string FieldresourcePath = "resourcePath";
		public static string FieldtileCollector = "tileCollector";
	}

	public class StageTileCollectorZoneTable : TableBase
	{
		public StageTileCollectorZoneTable(Func<string, RowBase> rowFactory) : base(StageTileCollectorZoneSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StageTileCollectorZoneSchema.FieldresourcePath, new FieldBase(StageTileCollectorZoneSchema.FieldresourcePath, FieldType.String, false, null) },
				{ StageTileCollectorZoneSchema.FieldtileCollector, new FieldBase(StageTileCollectorZoneSchema.FieldtileCollector, FieldType.Reference, false, "TileCollector") },
			};
		}

		/// <summary>
		/// Reached from Stage.tileCollectorZoneVal; indexes m_data without a presence check.
		/// </summary>
		public StageTileCollectorZone GetByKey(string key)
		{
			return m_data[key] as StageTileCollectorZone;
		}

		public bool TryGetByKey(string key, out StageTileCollectorZone row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as StageTileCollectorZone;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, StageTileCollectorZone> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (StageTileCollectorZone)entry.Value);
		}
	}

	public class StageTileCollectorZone : RowBase
	{
		/// <summary>
		/// Set by the constructor and used only by tileCollectorVal.
		/// </summary>
		private GameDB m_gameDB;

		public StageTileCollectorZone(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(StageTileCollectorZoneSchema.FieldresourcePath), typeof(string)); } }
		public string tileCollectorKeyVal { get { return (string)Convert.ChangeType(GetValue(StageTileCollectorZoneSchema.FieldtileCollector), typeof(string)); } }
		/// <summary>
		/// Converts the stored key to a string and looks it up in TileCollectorTable on each read;
		/// with no stored key it returns null without any lookup.
		/// </summary>
		public TileCollector tileCollectorVal { get { return tileCollectorKeyVal != null ? m_gameDB.TileCollectorTable.GetByKey(tileCollectorKeyVal) : null; } }
	}
}
