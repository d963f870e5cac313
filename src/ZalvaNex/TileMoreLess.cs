/*
 * Typed row for TileMoreLess with an Int, a Bool and four String trigger fields, each read through
 * GetValue and converted on access.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileMoreLess : RowBase
	{
		GameDB m_gameDB;

		public TileMoreLess(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}			

		#region TYPED_FIELDS

		public int amountVal
		{
			get
			{
				// If the raw value is a double, Convert.ChangeType to int rounds it to the nearest
				// even integer, so 2.5 gives 2 and 3.5 gives 4. A null value throws
				// InvalidCastException.
				return (int)Convert.ChangeType (GetValue (TileMoreLessSchema.Fieldamount), typeof(int));
			}
		}

		public string goToLessTriggerVal
		{
			get
			{
				// Converting to string lets null through as null, unlike the int and bool getters.
				return (string)Convert.ChangeType (GetValue (TileMoreLessSchema.FieldgoToLessTrigger), typeof(string));
			}
		}

		public string goToMoreTriggerVal
		{
			get
			{
				return (string)Convert.ChangeType (GetValue (TileMoreLessSchema.FieldgoToMoreTrigger), typeof(string));
			}
		}

		public bool isPositiveVal
		{
			get
			{
				return (bool)Convert.ChangeType (GetValue (TileMoreLessSchema.FieldisPositive), typeof(bool));
			}
		}

		public string startLessTriggerVal
		{
			get
			{
				return (string)Convert.ChangeType (GetValue (TileMoreLessSchema.FieldstartLessTrigger), typeof(string));
			}
		}

		public string startMoreTriggerVal
		{
			get
			{
				return (string)Convert.ChangeType (GetValue (TileMoreLessSchema.FieldstartMoreTrigger), typeof(string));
			}
		}

		#endregion TYPED_FIELDS
	}
}
