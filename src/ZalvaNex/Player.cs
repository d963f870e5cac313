/*
 * Player rows expose one text field, gameName, converted to a string.
 */
using GameDBLibrary;
using System;

namespace ZalvaNex
{
	public class Player : RowBase
	{
		private GameDB m_gameDB;

		public Player (string key, GameDB gameDB) : base (key) {
			m_gameDB = gameDB;
		}

		public string gameNameVal {
			get {
				var val = (string)Convert.ChangeType (GetValue (PlayerSchema.FieldgameName), typeof(string));
				return val;
			}
		}
	}
}
