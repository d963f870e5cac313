/*
 * Defines PlayerBooster rows, which store an amount, an unlocked flag and two links. The links are
 * to a Booster and to the Player that owns it, and each is resolved through GameDB.
 */
using GameDBLibrary;
using System;

namespace ZalvaNex
{
	public class PlayerBooster : RowBase
	{
		private GameDB m_gameDB;

		public PlayerBooster (string key, GameDB gameDB) : base (key) {
			m_gameDB = gameDB;
		}

		public int amountVal {
			get {
				// A null stored value throws here, because int cannot hold null.
				var val = (int)Convert.ChangeType (GetValue (PlayerBoosterSchema.Fieldamount), typeof(int));
				return val;
			}
		}

		public string boosterIdKeyVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlayerBoosterSchema.FieldboosterId), typeof(string));
				return val;
			}
		}
			
		public Booster boosterIdVal {
			get {
				// A null key yields null. Otherwise BoosterTable resolves the key.
				return boosterIdKeyVal != null ? m_gameDB.BoosterTable.GetByKey(boosterIdKeyVal) : null;
			}
		}

		public bool isUnlockedVal {
			get {
				var val = (bool)Convert.ChangeType (GetValue (PlayerBoosterSchema.FieldisUnlocked), typeof(bool));
				return val;
			}
		}

		public string playerIdKeyVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlayerBoosterSchema.FieldplayerId), typeof(string));
				return val;
			}
		}
			
		public Player playerIdVal {
			get {
				// The same pattern resolves the owning player through PlayerTable.
				return playerIdKeyVal != null ? m_gameDB.PlayerTable.GetByKey(playerIdKeyVal) : null;
			}
		}
	}
}
