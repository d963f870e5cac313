/*
 * Typed row for the TileExplosive table. Each getter fetches the raw value by its schema field
 * name and converts it with Convert.ChangeType on every read, so nothing is cached.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileExplosive : RowBase
	{
		GameDB m_gameDB;

		public TileExplosive(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}			

		#region TYPED_FIELDS

		public int damageVal
		{
			get
			{
				return (int)Convert.ChangeType (GetValue (TileExplosiveSchema.Fielddamage), typeof(int));
			}
		}

		public float delayVal
		{
			get
			{
				return (float)Convert.ChangeType (GetValue (TileExplosiveSchema.Fielddelay), typeof(float));
			}
		}

		public float rangeVal
		{
			get
			{
				return (float)Convert.ChangeType (GetValue (TileExplosiveSchema.Fieldrange), typeof(float));
			}
		}

		#endregion TYPED_FIELDS
	}
}
