/*
 * Typed view of one Achievements row. Each getter reads a field by its schema name through
 * GetValue and converts it, and the reference getters turn stored keys into rows of the GameDB
 * passed to the constructor.
 */
using TelleFen;
using GameDBLibrary;
using System;

namespace ZalvaNex {
	/*
	 * MissionCategory
	 * 
	 */
	public class Achievements : RowBase
	{
		private GameDB m_gameDB;
		
		public Achievements(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}

		// Getters and Setters
		
		public string categoryKeyVal
		{
			get
			{
				// Convert.ChangeType returns null for a null value when the target is string, so
				// an unset key makes categoryVal return null without a lookup.
				return (string)Convert.ChangeType(GetValue(AchievementsSchema.Fieldcategory), typeof(string));
		  }
		}

		public MissionCategory categoryVal
		{
			get
			{
				return categoryKeyVal != null ? m_gameDB.MissionCategoryTable.GetByKey(categoryKeyVal) : null;
		  }
		}

		public bool incremententalVal
		{
			get
			{
				// Strings such as "True" or numbers such as 1 convert to bool, but a null value
				// cannot convert and throws.
				return (bool)Convert.ChangeType(GetValue(AchievementsSchema.Fieldincrementental), typeof(bool));
		  }
		}

		public string storeIdVal
		{
			get
			{
				return (string)Convert.ChangeType(GetValue(AchievementsSchema.FieldstoreId), typeof(string));
		  }
		}

		public string tokenInfoKeyVal
		{
			get
			{
				return (string)Convert.ChangeType(GetValue(AchievementsSchema.FieldtokenInfo), typeof(string));
		  }
		}

		public MissionToken tokenInfoVal
		{
			get
			{
				return tokenInfoKeyVal != null ? m_gameDB.MissionTokenTable.GetByKey(tokenInfoKeyVal) : null;
		  }
		}

	}
}
