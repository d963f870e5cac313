/*
 * Defines PlayerEconomy rows, which expose hard and soft coin balances as floats. Each balance is
 * read from GetValue and converted with Convert.ChangeType.
 */
using GameDBLibrary;
using System;

namespace ZalvaNex
{
	public class PlayerEconomy : RowBase
	{
		private GameDB m_gameDB;

		public PlayerEconomy (string key, GameDB gameDB) : base (key) {
			m_gameDB = gameDB;
		}

		public float hardCoinsVal {
			get {
				// A null stored value throws, because float is a value type.
				var val = (float)Convert.ChangeType (GetValue (PlayerEconomySchema.FieldhardCoins), typeof(float));
				return val;
			}
		}

		public float softCoinsVal {
			get {
				var val = (float)Convert.ChangeType (GetValue (PlayerEconomySchema.FieldsoftCoins), typeof(float));
				return val;
			}
		}
	}
}
