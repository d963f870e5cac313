/*
 * Typed view over the ProductPowerUp table. The constructor declares powerUpId as a key field
 * pointing at the PowerUp table. The accessors cast rows from the base m_data map to
 * ProductPowerUp.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZalvaNex
{
	public class ProductPowerUpTable : GameDBLibrary.TableBase
	{
		public ProductPowerUpTable (System.Func<string, GameDBLibrary.RowBase> rowFactory) : base (ProductPowerUpSchema.TableName, GameDBLibrary.KeyType.String, "Product", rowFactory)
		{
			// The last argument names the table that ProductPowerUp.powerUpIdVal reads from
			// through GameDB.PowerUpTable.
			m_fields = new Dictionary<string, GameDBLibrary.FieldBase> ()
			{
				{ProductPowerUpSchema.FieldpowerUpId, new GameDBLibrary.FieldBase (ProductPowerUpSchema.FieldpowerUpId, GameDBLibrary.FieldType.KeyType, false, "PowerUp")},
			};
		}

		public ProductPowerUp GetByKey (string key)
		{
			return m_data[key] as ProductPowerUp;
		}

		public bool TryGetByKey (string key, out ProductPowerUp row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as ProductPowerUp;
				if (row == null) {
					return false;
				}
				return true;
			} else {
				return false;
			}
		}

		public Dictionary<string, ProductPowerUp> GetRows ()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (ProductPowerUp)entry.Value);
		}
	}
}
