/*
 * Defines the WinConditionEffectConfig table, which holds a list of Effect references for steps
 * plus one Effect reference for completion. It also gives a checked lookup and a row class that
 * returns the keys as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class WinConditionEffectConfigSchema
	{
		public static string TableName = "WinConditionEffectConfig";
		public static string FieldstepEffectIds = "stepEffectIds";
		public static string FieldcompletedEffectId = "completedEffectId";
	}

	public class WinConditionEffectConfigTable : TableBase
	{
		public WinConditionEffectConfigTable(Func<string, RowBase> rowFactory) : base(WinConditionEffectConfigSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ WinConditionEffectConfigSchema.FieldstepEffectIds, new FieldBase(WinConditionEffectConfigSchema.FieldstepEffectIds, FieldType.Reference, true, "Effect") },
				{ WinConditionEffectConfigSchema.FieldcompletedEffectId, new FieldBase(WinConditionEffectConfigSchema.FieldcompletedEffectId, FieldType.Reference, false, "Effect") },
			};
		}

		public bool TryGetByKey(string key, out WinConditionEffectConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as WinConditionEffectConfig;
				return row != null;
			}
			return false;
		}
	}

	public class WinConditionEffectConfig : RowBase
	{
		public WinConditionEffectConfig(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Builds a new List&lt;string&gt; on every read and keeps null entries as null. If the
		/// stored value is not a List&lt;object&gt;, the as gives null and Select throws
		/// ArgumentNullException.
		/// </summary>
		public List<string> stepEffectIdsKeyVal { get { return (GetValue(WinConditionEffectConfigSchema.FieldstepEffectIds) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		public string completedEffectIdKeyVal { get { return (string)Convert.ChangeType(GetValue(WinConditionEffectConfigSchema.FieldcompletedEffectId), typeof(string)); } }
	}
}
