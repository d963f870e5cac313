using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex
{
	public class PlayerBoosterTable : TableBase
	{
		/// <summary>
		/// Internal keys, so a player's boosters are separate rows, each pointing to its player
		/// through playerId.
		/// </summary>
		public PlayerBoosterTable (Func<string, RowBase> rowFactory) : base (PlayerBoosterSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase> () {
				{ PlayerBoosterSchema.Fieldamount, new FieldBase (PlayerBoosterSchema.Fieldamount, FieldType.Integer, false, null) },
				{ PlayerBoosterSchema.FieldboosterId, new FieldBase (PlayerBoosterSchema.FieldboosterId, FieldType.Link, false, "Booster") },
				{ PlayerBoosterSchema.FieldisUnlocked, new FieldBase (PlayerBoosterSchema.FieldisUnlocked, FieldType.Bool, false, null) },
				{ PlayerBoosterSchema.FieldplayerId, new FieldBase (PlayerBoosterSchema.FieldplayerId, FieldType.Link, false, "Player") },
			};
		}

		/// Get a PlayerBooster from the table by its key
		public PlayerBooster GetByKey (string key)
		{	
			// Throws on a missing key; prefer TryGetByKey for lookups that may fail.
			return m_data [key] as PlayerBooster;
		}

		/// Try getting a PlayerBooster from the table by its key. Returns false if there is no row with the given key
		public bool TryGetByKey (string key, out PlayerBooster row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as PlayerBooster;
				// A key holding a row of another type still returns false.
				return row != null;
			}
			return false;
		}

		/// Get all the PlayerBooster rows in this table
		public Dictionary<string, PlayerBooster> GetRows ()
		{	
			// Rows of another type show up as null values, not omitted.
			return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as PlayerBooster);
		}
	}
}
