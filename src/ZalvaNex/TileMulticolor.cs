/*
 * Typed row for TileMulticolor with one Bool field, destroyOnMatch, converted with
 * Convert.ChangeType each time it is read.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileMulticolor : RowBase
	{
		GameDB m_gameDB;

		public TileMulticolor(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}			

		#region TYPED_FIELDS

		public bool destroyOnMatchVal
		{
			get
			{
				return (bool)Convert.ChangeType (GetValue (TileMulticolorSchema.FielddestroyOnMatch), typeof(bool));
			}
		}

		#endregion TYPED_FIELDS
	}
}
