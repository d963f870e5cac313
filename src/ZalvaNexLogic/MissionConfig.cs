/*
 * Describes the mission settings table. MissionConfigSchema holds the table name, the field names
 * and the "default" row key as shared strings. MissionConfigTable registers each field's name and
 * FieldType in m_fields, and MissionConfig exposes every field as a typed property. A read calls
 * GetByKey or TryGetByKey on the table to get a row, then reads a property, which fetches the raw
 * value through GetValue with the same schema string and converts it with Convert.ChangeType.
 * Because table and row both use the schema constants, renaming a field means changing only its
 * constant.
 */
namespace ZalvaNexLogic
{
	using System.Collections.Generic;
	using System.Linq;
	using System;
	using GameDBLibrary;
	
	public static class MissionConfigSchema
	{
		public static string TableName = "MissionConfig";
		
		public static string FieldautoFillSkiped = "autoFillSkiped";
		public static string FieldfillMissionAmount = "fillMissionAmount";
		public static string FieldmaxActiveMissions = "maxActiveMissions";
		public static string FieldmaxMissionsSkip = "maxMissionsSkip";
		public static string FieldminLevelToUnlock = "minLevelToUnlock";
		public static string FieldmissionEnabled = "missionEnabled";
		public static string FieldnewMissionCooldown = "newMissionCooldown";
		public static string FieldrerollPrice = "rerollPrice";
		public static string FieldskipCooldown = "skipCooldown";
		/// <summary>
		/// Row key to pass to the lookups, e.g. TryGetByKey(MissionConfigSchema.Keydefault, out var
		/// cfg).
		/// </summary>
		public static string Keydefault = "default";
	}
	
	public class MissionConfigTable : TableBase
	{
		/// <summary>
		/// Passes KeyType.NONE and a null key-field name to the base. rerollPrice is the only field
		/// here with the third FieldBase argument set, and its accessor reads it as a list.
		/// </summary>
		public MissionConfigTable(System.Func<string, RowBase> rowFactory) : base(MissionConfigSchema.TableName, KeyType.NONE, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{ 
				{ MissionConfigSchema.FieldautoFillSkiped, new FieldBase(MissionConfigSchema.FieldautoFillSkiped, FieldType.BOOL, false, null) },
				{ MissionConfigSchema.FieldfillMissionAmount, new FieldBase(MissionConfigSchema.FieldfillMissionAmount, FieldType.INT, false, null) },
				{ MissionConfigSchema.FieldmaxActiveMissions, new FieldBase(MissionConfigSchema.FieldmaxActiveMissions, FieldType.INT, false, null) },
				{ MissionConfigSchema.FieldmaxMissionsSkip, new FieldBase(MissionConfigSchema.FieldmaxMissionsSkip, FieldType.INT, false, null) },
				{ MissionConfigSchema.FieldminLevelToUnlock, new FieldBase(MissionConfigSchema.FieldminLevelToUnlock, FieldType.INT, false, null) },
				{ MissionConfigSchema.FieldmissionEnabled, new FieldBase(MissionConfigSchema.FieldmissionEnabled, FieldType.BOOL, false, null) },
				{ MissionConfigSchema.FieldnewMissionCooldown, new FieldBase(MissionConfigSchema.FieldnewMissionCooldown, FieldType.FLOAT, false, null) },
				{ MissionConfigSchema.FieldrerollPrice, new FieldBase(MissionConfigSchema.FieldrerollPrice, FieldType.INT, true, null) },
				{ MissionConfigSchema.FieldskipCooldown, new FieldBase(MissionConfigSchema.FieldskipCooldown, FieldType.FLOAT, false, null) }
			};
		}
		
		public MissionConfig GetByKey(string key)
		{
			// Indexes m_data without a ContainsKey check, so the key must exist. A stored row of
			// another type comes back as null through as.
			return m_data[key] as MissionConfig;
		}
		
		public bool TryGetByKey(string key, out MissionConfig row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				// Returns false both when the key is absent and when the stored row is not a
				// MissionConfig.
				row = m_data[key] as MissionConfig;
				return row != null;
			}
			return false;
		}
		
		public Dictionary<string, MissionConfig> GetRows()
		{
            // Builds a new dictionary on every call. The explicit cast throws InvalidCastException
            // for any row that is not a MissionConfig, where TryGetByKey would just return false.
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (MissionConfig)entry.Value);
		}
	}
	
	public class MissionConfig : RowBase
	{
		private GameDB m_gameDB;
		public MissionConfig(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
		
		public bool autoFillSkipedVal { get { return (bool)Convert.ChangeType(GetValue(MissionConfigSchema.FieldautoFillSkiped), typeof(bool)); } }
		/// <summary>
		/// Convert.ChangeType accepts any IConvertible stored value. A stored 2.5 comes back as 2
		/// and 3.5 as 4 (round half to even), a null throws InvalidCastException, and a number
		/// beyond int range throws OverflowException.
		/// </summary>
		public int fillMissionAmountVal { get { return (int)Convert.ChangeType(GetValue(MissionConfigSchema.FieldfillMissionAmount), typeof(int)); } }
		public int maxActiveMissionsVal { get { return (int)Convert.ChangeType(GetValue(MissionConfigSchema.FieldmaxActiveMissions), typeof(int)); } }
		public int maxMissionsSkipVal { get { return (int)Convert.ChangeType(GetValue(MissionConfigSchema.FieldmaxMissionsSkip), typeof(int)); } }
		public int minLevelToUnlockVal { get { return (int)Convert.ChangeType(GetValue(MissionConfigSchema.FieldminLevelToUnlock), typeof(int)); } }
		public bool missionEnabledVal { get { return (bool)Convert.ChangeType(GetValue(MissionConfigSchema.FieldmissionEnabled), typeof(bool)); } }
		public float newMissionCooldownVal { get { return (float)Convert.ChangeType(GetValue(MissionConfigSchema.FieldnewMissionCooldown), typeof(float)); } }
		/// <summary>
		/// Each read builds a fresh List&lt;int&gt; from the stored List&lt;object&gt;, e.g. [10,
		/// 20.0] becomes [10, 20]. If the stored value is null or not a List&lt;object&gt;, as
		/// yields null and Select throws ArgumentNullException.
		/// </summary>
		public List<int> rerollPriceVal { get { return (GetValue(MissionConfigSchema.FieldrerollPrice) as List<object>).Select(objVal => (int)Convert.ChangeType(objVal, typeof(int))).ToList(); } }
		public float skipCooldownVal { get { return (float)Convert.ChangeType(GetValue(MissionConfigSchema.FieldskipCooldown), typeof(float)); } }
	}
}
