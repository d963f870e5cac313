/*
 * Typed view of one Achivements row. String getters convert field values with Convert.ChangeType,
 * and the reference getters look up the stored keys in the MissionCategory and MissionTokenInfo
 * tables of the given GameDB.
 */
using TelleFen;
using GameDBLibrary;
using System;

namespace ZalvaNex {
	/*
	 * Mission Category
	 * 
	 */
	public class Achivements : RowBase
	{
		private GameDB m_gameDB;
		
		public Achivements(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}

		// Getters and Setters
		
		public string categoryKeyVal
		{
			get
			{
				return (string)Convert.ChangeType(GetValue(AchivementsSchema.Fieldcategory), typeof(string));
		  }
		}

		public MissionCategory categoryVal
		{
			get
			{
				return categoryKeyVal != null ? m_gameDB.MissionCategoryTable.GetByKey(categoryKeyVal) : null;
		  }
		}

		public string storeIdVal
		{
			get
			{
				return (string)Convert.ChangeType(GetValue(AchivementsSchema.FieldstoreId), typeof(string));
		  }
		}

		public string tokenInfoKeyVal
		{
			get
			{
				return (string)Convert.ChangeType(GetValue(AchivementsSchema.FieldtokenInfo), typeof(string));
		  }
		}

		public MissionTokenInfo tokenInfoVal
		{
			get
			{
				// Resolves through MissionTokenInfoTable, matching the "MissionTokenInfo"
				// reference declared in AchivementsTable.
				return tokenInfoKeyVal != null ? m_gameDB.MissionTokenInfoTable.GetByKey(tokenInfoKeyVal) : null;
		  }
		}

	}
}
