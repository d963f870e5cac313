/*
 * Declares the PlayerProgression table and typed reads of its rows. Unlike the tables built with
 * KeyType.Internal, it passes KeyType.Foreign with the Player table name and declares no playerId
 * field. Its fields are a float experience value and a reference to a PlayerExperienceLevel row,
 * both read back by name through GetValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerProgressionSchema
	{
		public static string TableName = "PlayerProgression";
		public static string Fieldexperience = "experience";
		public static string FieldexperienceLevel = "experienceLevel";
	}

	public class PlayerProgressionTable : TableBase
	{
		public PlayerProgressionTable(Func<string, RowBase> rowFactory) : base(PlayerProgressionSchema.TableName, KeyType.Foreign, "Player", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerProgressionSchema.Fieldexperience, new FieldBase(PlayerProgressionSchema.Fieldexperience, FieldType.Float, false, null) },
				{ PlayerProgressionSchema.FieldexperienceLevel, new FieldBase(PlayerProgressionSchema.FieldexperienceLevel, FieldType.Reference, false, "PlayerExperienceLevel") },
			};
		}

		public bool TryGetByKey(string key, out PlayerProgression row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerProgression;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerProgression> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerProgression)entry.Value);
		}
	}

	public class PlayerProgression : RowBase
	{
		public PlayerProgression(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// Convert.ChangeType narrows the stored number to float, so a stored double 12.5 reads as
		/// 12.5f; a null stored value throws InvalidCastException.
		/// </summary>
		public float experienceVal { get { return (float)Convert.ChangeType(GetValue(PlayerProgressionSchema.Fieldexperience), typeof(float)); } }
		public string experienceLevelKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerProgressionSchema.FieldexperienceLevel), typeof(string)); } }
	}
}
