/*
 * Defines the ThreeStarEventConfig table of the game database in three parts. A schema holds the
 * string names. A row type reads raw field values and converts them. A table type registers the
 * field types and looks rows up by string key. Rows come from the factory given to the table and
 * read values through RowBase.GetValue by schema name.
 */
namespace ZalvaNexLogic
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GameDBLibrary;
	
	/// <summary>
	/// These names key both the table's field map and each row's GetValue lookups, so they must
	/// match the stored data exactly. The fields are writable, and a change to one affects both
	/// sides.
	/// </summary>
	public static class ThreeStarEventConfigSchema
	{
		public static string TableName = "ThreeStarEventConfig";
		public static string Keydefault = "default";
		public static string FieldactiveDays = "activeDays";
		public static string Fieldenable = "enable";
		public static string FieldlevelsAmount = "levelsAmount";
		public static string FieldminIncludeLevels = "minIncludeLevels";
		public static string FieldminLevelToUnlock = "minLevelToUnlock";
		public static string FieldstartHour = "startHour";
	}

	public class ThreeStarEventConfig : RowBase
	{
		private GameDB m_gameDB;

		public ThreeStarEventConfig(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
		/// <summary>
		/// Each value goes through Convert.ChangeType, so a stored long 5 and a string "5" both
		/// yield 5. A null or out-of-range value throws instead of defaulting.
		/// </summary>
		public int activeDaysVal { get { return (int)Convert.ChangeType(GetValue(ThreeStarEventConfigSchema.FieldactiveDays), typeof(int)); } }
		public bool enableVal { get { return (bool)Convert.ChangeType(GetValue(ThreeStarEventConfigSchema.Fieldenable), typeof(bool)); } }
		public int levelsAmountVal { get { return (int)Convert.ChangeType(GetValue(ThreeStarEventConfigSchema.FieldlevelsAmount), typeof(int)); } }
		public int minIncludeLevelsVal { get { return (int)Convert.ChangeType(GetValue(ThreeStarEventConfigSchema.FieldminIncludeLevels), typeof(int)); } }
		public int minLevelToUnlockVal { get { return (int)Convert.ChangeType(GetValue(ThreeStarEventConfigSchema.FieldminLevelToUnlock), typeof(int)); } }
		public int startHourVal { get { return (int)Convert.ChangeType(GetValue(ThreeStarEventConfigSchema.FieldstartHour), typeof(int)); } }
	}

	public class ThreeStarEventConfigTable : TableBase
	{
		public ThreeStarEventConfigTable(Func<string, RowBase> rowFactory)
			: base(ThreeStarEventConfigSchema.TableName, KeyType._String, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ ThreeStarEventConfigSchema.FieldactiveDays, new FieldBase(ThreeStarEventConfigSchema.FieldactiveDays, FieldType._Int, false, null) },
				{ ThreeStarEventConfigSchema.Fieldenable, new FieldBase(ThreeStarEventConfigSchema.Fieldenable, FieldType._Bool, false, null) },
				{ ThreeStarEventConfigSchema.FieldlevelsAmount, new FieldBase(ThreeStarEventConfigSchema.FieldlevelsAmount, FieldType._Int, false, null) },
				{ ThreeStarEventConfigSchema.FieldminIncludeLevels, new FieldBase(ThreeStarEventConfigSchema.FieldminIncludeLevels, FieldType._Int, false, null) },
				{ ThreeStarEventConfigSchema.FieldminLevelToUnlock, new FieldBase(ThreeStarEventConfigSchema.FieldminLevelToUnlock, FieldType._Int, false, null) },
				{ ThreeStarEventConfigSchema.FieldstartHour, new FieldBase(ThreeStarEventConfigSchema.FieldstartHour, FieldType._Int, false, null) },
			};
		}

		/// <summary>
		/// The as cast returns null for a row of another type instead of throwing.
		/// </summary>
		public ThreeStarEventConfig GetByKey(string key)
		{
			return m_data[key] as ThreeStarEventConfig;
		}
		
		public bool TryGetByKey(string key, out ThreeStarEventConfig row)
		{
			row = null;

			// Returns false both for a missing key and for a row that is not a
			// ThreeStarEventConfig.
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as ThreeStarEventConfig;
				return row != null;
			}

			return false;
		}
		
		public Dictionary<string, ThreeStarEventConfig> GetRows()
		{
			// Builds a new dictionary on each call. Unlike GetByKey, the hard cast throws if any
			// row has another type.
			return m_data.ToDictionary(entry => entry.Key, entry => (ThreeStarEventConfig)entry.Value);
		}
	}
}
