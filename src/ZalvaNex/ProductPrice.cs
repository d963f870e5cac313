/*
 * Row type exposing three prices, each read by field name and converted to float with
 * Convert.ChangeType, so a stored double or integer also comes back as float; a null value throws
 * rather than reading as zero.
 */
using System;

namespace ZalvaNex
{
	public class ProductPrice : GameDBLibrary.RowBase
	{
		private GameDB m_gameDB;
		public ProductPrice (string key, GameDB gameDB) : base (key)
		{
			m_gameDB = gameDB;
		}

		public float hardCoinPriceVal {
			get {
				return (float)Convert.ChangeType (GetValue (ProductPriceSchema.FieldhardCoinPrice), typeof(float));
			}
		}

		public float progressionPriceVal {
			get {
				return (float)Convert.ChangeType (GetValue (ProductPriceSchema.FieldprogressionPrice), typeof(float));
			}
		}

		public float softCoinPriceVal {
			get {
				return (float)Convert.ChangeType (GetValue (ProductPriceSchema.FieldsoftCoinPrice), typeof(float));
			}
		}
	}
}
