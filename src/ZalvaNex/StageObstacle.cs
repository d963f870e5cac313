/*
 * Declares the StageObstacle table, with a resourcePath string, an int health field and a
 * reference to a StageObstacleSoundConfig row. It also defines the row type that
 * StageElementsSet.obstaclesVal resolves. The row keeps its GameDB so that soundConfigVal can
 * resolve its reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StageObstacleSchema
	{
		public static string TableName = "StageObstacle";
		public static string FieldresourcePath = "resourcePath";
		public static string Fieldhealth = "health";
		public static string FieldsoundConfig = "soundConfig";
	}

	public class StageObstacleTable : TableBase
	{
		public StageObstacleTable(Func<string, RowBase> rowFactory) : base(StageObstacleSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StageObstacleSchema.FieldresourcePath, new FieldBase(StageObstacleSchema.FieldresourcePath, FieldType.String, false, null) },
				{ StageObstacleSchema.Fieldhealth, new FieldBase(StageObstacleSchema.Fieldhealth, FieldType.Int, false, null) },
				{ StageObstacleSchema.FieldsoundConfig, new FieldBase(StageObstacleSchema.FieldsoundConfig, FieldType.Reference, false, "StageObstacleSoundConfig") },
			};
		}

		/// <summary>
		/// Called by StageElementsSet.obstaclesVal; indexes m_data without a presence check.
		/// </summary>
		public StageObstacle GetByKey(string key)
		{
			return m_data[key] as StageObstacle;
		}
	}

	public class StageObstacle : RowBase
	{
		private GameDB m_gameDB;

		public StageObstacle(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public string resourcePathVal { get { return (string)Convert.ChangeType(GetValue(StageObstacleSchema.FieldresourcePath), typeof(string)); } }
		public string soundConfigKeyVal { get { return (string)Convert.ChangeType(GetValue(StageObstacleSchema.FieldsoundConfig), typeof(string)); } }
		/// <summary>
		/// Returns null when no sound config key is stored; otherwise it looks up the key in
		/// StageObstacleSoundConfigTable on every read.
		/// </summary>
		public StageObstacleSoundConfig soundConfigVal { get { return soundConfigKeyVal != null ? m_gameDB.StageObstacleSoundConfigTable.GetByKey(soundConfigKeyVal) : null; } }
	}
}
