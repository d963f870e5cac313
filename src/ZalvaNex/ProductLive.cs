/*
 * Row type for ProductLive whose one accessor converts the stored isInfinite value to bool with
 * Convert.ChangeType.
 */
using System;

namespace ZalvaNex
{
	public class ProductLive : GameDBLibrary.RowBase
	{
		private GameDB m_gameDB;
		public ProductLive (string key, GameDB gameDB) : base (key)
		{
			m_gameDB = gameDB;
		}

		public bool isInfiniteVal {
			get {
				return (bool)Convert.ChangeType (GetValue (ProductLiveSchema.FieldisInfinite), typeof(bool));
			}
		}
	}
}
