/*
 * Declares the PlayerSetting table and typed reads of its rows: a music flag, a sound flag and a
 * language string. Like PlayerProgression, it passes KeyType.Foreign with the Player table name
 * and declares no playerId field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerSettingSchema
	{
		public static string TableName = "PlayerSetting";
		public static string FieldmusicEnabled = "musicEnabled";
		public static string FieldsoundEnabled = "soundEnabled";
		public static string Fieldlanguage = "language";
	}

	public class PlayerSettingTable : TableBase
	{
		public PlayerSettingTable(Func<string, RowBase> rowFactory) : base(PlayerSettingSchema.TableName, KeyType.Foreign, "Player", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerSettingSchema.FieldmusicEnabled, new FieldBase(PlayerSettingSchema.FieldmusicEnabled, FieldType.Bool, false, null) },
				{ PlayerSettingSchema.FieldsoundEnabled, new FieldBase(PlayerSettingSchema.FieldsoundEnabled, FieldType.Bool, false, null) },
				{ PlayerSettingSchema.Fieldlanguage, new FieldBase(PlayerSettingSchema.Fieldlanguage, FieldType.String, false, null) },
			};
		}

		/// <summary>
		/// Gives false for a missing key or for a stored row of another type; when it returns true,
		/// row is the non-null PlayerSetting.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerSetting row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerSetting;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerSetting> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerSetting)entry.Value);
		}
	}

	public class PlayerSetting : RowBase
	{
		public PlayerSetting(string key, GameDB gameDB) : base(key)
		{
		}

		public bool musicEnabledVal { get { return (bool)Convert.ChangeType(GetValue(PlayerSettingSchema.FieldmusicEnabled), typeof(bool)); } }
		public bool soundEnabledVal { get { return (bool)Convert.ChangeType(GetValue(PlayerSettingSchema.FieldsoundEnabled), typeof(bool)); } }
		/// <summary>
		/// Convert.ChangeType leaves a stored string as it is and returns null for a null value, so
		/// this accessor, unlike the bool ones, can yield null instead of throwing.
		/// </summary>
		public string languageVal { get { return (string)Convert.ChangeType(GetValue(PlayerSettingSchema.Fieldlanguage), typeof(string)); } }
	}
}
