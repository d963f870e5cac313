/*
 * Typed view of one Aim row, exposing its resource path and its AimType.
 */
using TelleFen;
using GameDBLibrary;
using System;

namespace ZalvaNex {
	/*
	 * aim
	 * 
	 */
	public class Aim : RowBase
	{
		private GameDB m_gameDB;
		
		public Aim(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}

		// Getters and Setters
		
		public string resourcePathVal
		{
			get
			{
				return (string)Convert.ChangeType(GetValue(AimSchema.FieldresourcePath), typeof(string));
		  }
		}

		public TelleFen.AimType typeVal
		{
			get
			{
				// A plain cast with no conversion, so the stored value must already be an AimType;
				// a string would throw InvalidCastException.
				return (TelleFen.AimType)GetValue(AimSchema.Fieldtype);
		  }
		}

	}
}
