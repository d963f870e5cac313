/*
 * Row type whose powerUpIdKeyVal reads the stored powerUpId as a string and whose powerUpIdVal
 * resolves it through the given GameDB's PowerUpTable, returning null when the key is null.
 */
using System;

namespace ZalvaNex
{
	public class ProductPowerUp : GameDBLibrary.RowBase
	{
		private GameDB m_gameDB;
		public ProductPowerUp (string key, GameDB gameDB) : base (key)
		{
			m_gameDB = gameDB;
		}

		public string powerUpIdKeyVal {
			get {
				return (string)Convert.ChangeType (GetValue (ProductPowerUpSchema.FieldpowerUpId), typeof(string));
			}
		}

		public PowerUp powerUpIdVal {
			get {
				return powerUpIdKeyVal == null ? null : m_gameDB.PowerUpTable.GetByKey (powerUpIdKeyVal);
			}
		}
	}
}
