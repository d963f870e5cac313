/*
 * Typed row for TileMimetic with one Float field, matchDelay, converted from the raw stored value
 * on each read.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileMimetic : RowBase
	{
		GameDB m_gameDB;

		public TileMimetic(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}			

		#region TYPED_FIELDS

		public float matchDelayVal
		{
			get
			{
				return (float)Convert.ChangeType (GetValue (TileMimeticSchema.FieldmatchDelay), typeof(float));
			}
		}

		#endregion TYPED_FIELDS
	}
}
