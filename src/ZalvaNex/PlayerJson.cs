/*
 * Stores one json string per Player. The table is keyed as Foreign with the Player table name, and
 * the row exposes the stored text as jsonVal without parsing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerJsonSchema
	{
		public static string TableName = "PlayerJson";
		public static string Fieldjson = "json";
	}

	public class PlayerJsonTable : TableBase
	{
		public PlayerJsonTable(Func<string, RowBase> rowFactory) : base(PlayerJsonSchema.TableName, KeyType.Foreign, "Player", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerJsonSchema.Fieldjson, new FieldBase(PlayerJsonSchema.Fieldjson, FieldType.String, false, null) },
			};
		}

		/// <summary>
		/// Returns true only for an existing key whose row is a PlayerJson; otherwise row stays
		/// null.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerJson row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerJson;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerJson> GetRows()
		{
			// Each call builds a new dictionary, and its direct cast throws on any row that is not
			// a PlayerJson.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerJson)entry.Value);
		}
	}

	public class PlayerJson : RowBase
	{
		public PlayerJson(string key, GameDB gameDB) : base(key)
		{
		}

		/// <summary>
		/// A null stored value comes back as null, because Convert.ChangeType passes null through
		/// for string.
		/// </summary>
		public string jsonVal { get { return (string)Convert.ChangeType(GetValue(PlayerJsonSchema.Fieldjson), typeof(string)); } }
	}
}
