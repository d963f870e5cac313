using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex
{
	public class PlayerEconomyTable : TableBase
	{
		/// <summary>
		/// Foreign key type on "Player": each economy row is keyed by a Player row key.
		/// </summary>
		public PlayerEconomyTable (Func<string, RowBase> rowFactory) : base (PlayerEconomySchema.TableName, KeyType.Foreign, "Player", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase> () {
				{ PlayerEconomySchema.FieldhardCoins, new FieldBase (PlayerEconomySchema.FieldhardCoins, FieldType.FloatNumber, false, null) },
				{ PlayerEconomySchema.FieldsoftCoins, new FieldBase (PlayerEconomySchema.FieldsoftCoins, FieldType.FloatNumber, false, null) },
			};
		}

		/// Get a PlayerEconomy from the table by its key
		public PlayerEconomy GetByKey (string key)
		{	
			// Throws if the player has no economy row.
			return m_data [key] as PlayerEconomy;
		}

		/// Try getting a PlayerEconomy from the table by its key. Returns false if there is no row with the given key
		public bool TryGetByKey (string key, out PlayerEconomy row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as PlayerEconomy;
				// True only for an existing PlayerEconomy row.
				return row != null;
			}
			return false;
		}

		/// Get all the PlayerEconomy rows in this table
		public Dictionary<string, PlayerEconomy> GetRows ()
		{	
			// Returns a copy each call.
			return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as PlayerEconomy);
		}
	}
}
