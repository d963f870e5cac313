/*
 * Declares the Stage table and lets a Stage row reach the four rows it references. Each reference
 * field stores only a key. The row keeps the GameDB passed to its constructor, and each read of a
 * resolving property converts the stored key to a string and passes it to the matching table's
 * GetByKey. Nothing is cached, so every read repeats the lookup against the current table
 * contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StageSchema
	{
		public static string TableName = "Stage";
		public static string FieldresourcePath = "resourcePath";
		public static string Fieldbackground = "background";
		public static string Fieldbase = "base";
		public static string FieldelementsSet = "elementsSet";
		public static string FieldtileCollectorZone = "tileCollectorZone";
	}

	public class StageTable : TableBase
	{
		public StageTable(Func<string, RowBase> rowFactory) : base(StageSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StageSchema.FieldresourcePath, new FieldBase(StageSchema.FieldresourcePath, FieldType.String, false, null) },
				{ StageSchema.Fieldbackground, new FieldBase(StageSchema.Fieldbackground, FieldType.Reference, false, "StageBackground") },
				{ StageSchema.Fieldbase, new FieldBase(StageSchema.Fieldbase, FieldType.Reference, false, "StageBase") },
				{ StageSchema.FieldelementsSet, new FieldBase(StageSchema.FieldelementsSet, FieldType.Reference, false, "StageElementsSet") },
				{ StageSchema.FieldtileCollectorZone, new FieldBase(StageSchema.FieldtileCollectorZone, FieldType.Reference, false, "StageTileCollectorZone") },
			};
		}

		/// <summary>
		/// Returns false for a missing key or for a stored row that is not a Stage; GetRows below
		/// instead casts hard and throws on such a row.
		/// </summary>
		public bool TryGetByKey(string key, out Stage row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Stage;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, Stage> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (Stage)entry.Value);
		}
	}

	public class Stage : RowBase
	{
		/// <summary>
		/// Set once by the constructor; the reference accessors need it to reach the other tables.
		/// </summary>
		private GameDB m_gameDB;

		public Stage(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(StageSchema.FieldresourcePath), typeof(string)); } }
		public string backgroundKeyVal { get { return (string)Convert.ChangeType(GetValue(StageSchema.Fieldbackground), typeof(string)); } }
		/// <summary>
		/// Reads backgroundKeyVal twice, once for the null test and once for the lookup. With a
		/// stored key "bg1" it returns StageBackgroundTable.GetByKey("bg1"), and with no key it
		/// returns null. A key with no matching row is still passed to GetByKey, which indexes
		/// m_data without a presence check.
		/// </summary>
		public StageBackground backgroundVal { get { return backgroundKeyVal != null ? m_gameDB.StageBackgroundTable.GetByKey(backgroundKeyVal) : null; } }
		public string baseKeyVal { get { return (string)Convert.ChangeType(GetValue(StageSchema.Fieldbase), typeof(string)); } }
		public StageBase baseVal { get { return baseKeyVal != null ? m_gameDB.StageBaseTable.GetByKey(baseKeyVal) : null; } }
		public string elementsSetKeyVal { get { return (string)Convert.ChangeType(GetValue(StageSchema.FieldelementsSet), typeof(string)); } }
		public StageElementsSet elementsSetVal { get { return elementsSetKeyVal != null ? m_gameDB.StageElementsSetTable.GetByKey(elementsSetKeyVal) : null; } }
		public string tileCollectorZoneKeyVal { get { return (string)Convert.ChangeType(GetValue(StageSchema.FieldtileCollectorZone), typeof(string)); } }
		public StageTileCollectorZone tileCollectorZoneVal { get { return tileCollectorZoneKeyVal != null ? m_gameDB.StageTileCollectorZoneTable.GetByKey(tileCollectorZoneKeyVal) : null; } }
	}
}
