/*
 * Declares the StageObstacleSoundConfig table, with two string trigger fields, and the row type
 * that StageObstacle.soundConfigVal resolves. The table offers a direct GetByKey, a checked
 * TryGetByKey and a copy of all rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class StageObstacleSoundConfigSchema
	{
		public static string TableName = "StageObstacleSoundConfig";
		public static string FieldappearTrigger = "appearTrigger";
		public static string FieldhitTrigger = "hitTrigger";
	}

	public class StageObstacleSoundConfigTable : TableBase
	{
		public StageObstacleSoundConfigTable(Func<string, RowBase> rowFactory) : base(StageObstacleSoundConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ StageObstacleSoundConfigSchema.FieldappearTrigger, new FieldBase(StageObstacleSoundConfigSchema.FieldappearTrigger, FieldType.String, false, null) },
				{ StageObstacleSoundConfigSchema.FieldhitTrigger, new FieldBase(StageObstacleSoundConfigSchema.FieldhitTrigger, FieldType.String, false, null) },
			};
		}

		/// <summary>
		/// Reached from StageObstacle.soundConfigVal; does not check for the key before indexing
		/// m_data.
		/// </summary>
		public StageObstacleSoundConfig GetByKey(string key)
		{
			return m_data[key] as StageObstacleSoundConfig;
		}

		public bool TryGetByKey(string key, out StageObstacleSoundConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as StageObstacleSoundConfig;
				return row != null;
			}
			return false;
		}

		/// <summary>
		/// Builds a new dictionary on each call; the hard cast throws InvalidCastException on any
		/// row not of this type, where TryGetByKey would return false.
		/// </summary>
		public Dictionary<string, StageObstacleSoundConfig> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (StageObstacleSoundConfig)entry.Value);
		}
	}

	public class StageObstacleSoundConfig : RowBase
	{
		public StageObstacleSoundConfig(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// A null stored trigger reads as null, since Convert.ChangeType returns null for a null
		/// value when the target is string.
		/// </summary>
		public string appearTriggerVal { get { return (string)Convert.ChangeType(GetValue(StageObstacleSoundConfigSchema.FieldappearTrigger), typeof(string)); } }
		public string hitTriggerVal { get { return (string)Convert.ChangeType(GetValue(StageObstacleSoundConfigSchema.FieldhitTrigger), typeof(string)); } }
	}
}
