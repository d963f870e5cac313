/*
 * Declares the PlayerPowerUp table to the GameDB layer and gives typed reads of its rows. The
 * schema class supplies the table and field name strings. The table constructor registers a
 * FieldBase for each name in m_fields, with playerId and powerUpId as references to the Player and
 * PowerUp tables. The row accessors then fetch values through GetValue using the same names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerPowerUpSchema
	{
		public static string TableName = "PlayerPowerUp";
		public static string FieldplayerId = "playerId";
		public static string FieldpowerUpId = "powerUpId";
		public static string Fieldamount = "amount";
		public static string Fieldlocked = "locked";
	}

	public class PlayerPowerUpTable : TableBase
	{
		public PlayerPowerUpTable(Func<string, RowBase> rowFactory) : base(PlayerPowerUpSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerPowerUpSchema.FieldplayerId, new FieldBase(PlayerPowerUpSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerPowerUpSchema.FieldpowerUpId, new FieldBase(PlayerPowerUpSchema.FieldpowerUpId, FieldType.Reference, false, "PowerUp") },
				{ PlayerPowerUpSchema.Fieldamount, new FieldBase(PlayerPowerUpSchema.Fieldamount, FieldType.Int, false, null) },
				{ PlayerPowerUpSchema.Fieldlocked, new FieldBase(PlayerPowerUpSchema.Fieldlocked, FieldType.Bool, false, null) },
			};
		}

		/// <summary>
		/// Returns false both when the key is absent and when the stored row is not a
		/// PlayerPowerUp, because the as cast then gives null.
		/// </summary>
		public bool TryGetByKey(string key, out PlayerPowerUp row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as PlayerPowerUp;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, PlayerPowerUp> GetRows()
		{
			// Builds a new dictionary on every call, so adding or removing entries in it leaves
			// m_data unchanged, though the row objects are shared; the explicit cast throws
			// InvalidCastException if any stored row is of another type.
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerPowerUp)entry.Value);
		}
	}

	public class PlayerPowerUp : RowBase
	{
		public PlayerPowerUp(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerPowerUpSchema.FieldplayerId), typeof(string)); } }
		public string powerUpIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerPowerUpSchema.FieldpowerUpId), typeof(string)); } }
		/// <summary>
		/// Convert.ChangeType turns a stored long 5 into int 5; a null stored value throws
		/// InvalidCastException, since null cannot become an int.
		/// </summary>
		public int amountVal { get { return (int)Convert.ChangeType(GetValue(PlayerPowerUpSchema.Fieldamount), typeof(int)); } }
		public bool lockedVal { get { return (bool)Convert.ChangeType(GetValue(PlayerPowerUpSchema.Fieldlocked), typeof(bool)); } }
	}
}
