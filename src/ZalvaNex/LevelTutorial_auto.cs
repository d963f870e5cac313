using System;
using GameDBLibrary;

namespace ZalvaNex
{
	///<Summary>
	///This is an auto-generated class representing the LevelTutorial row in the GameDB database.
	///</Summary>
	public class LevelTutorial : RowBase
	{
		/// <summary>
		/// The reference is stored but never read in this class.
		/// </summary>
		private GameDB m_gameDB;
		///<Summary>
		///Constructor
		///</Summary>
		///<param name="key">This row's key.</param>
		///<param name="gameDB">The GameDB in which this row resides.</param>
		public LevelTutorial(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
		///<summary>
		///Strongly typed accessor for autoHide (bool)
		///</summary>
		public bool autoHideVal { get { return (bool)Convert.ChangeType(GetValue(LevelTutorialSchema.FieldautoHide), typeof(bool)); } }
		///<summary>
		///Strongly typed accessor for autoHideTime (float)
		///</summary>
		public float autoHideTimeVal { get { return (float)Convert.ChangeType(GetValue(LevelTutorialSchema.FieldautoHideTime), typeof(float)); } }
		///<summary>
		///Strongly typed accessor for tutorialPath (string)
		///</summary>
		public string tutorialPathVal { get { return (string)Convert.ChangeType(GetValue(LevelTutorialSchema.FieldtutorialPath), typeof(string)); } }
		///<summary>
		///Strongly typed accessor for tutorialText (string)
		///</summary>
		public string tutorialTextVal { get { return (string)Convert.ChangeType(GetValue(LevelTutorialSchema.FieldtutorialText), typeof(string)); } }
	}

	///<Summary>
	///This static class defines the schema for the LevelTutorial table.
	///FieldName, KeyName, and KeyValue constants are helpers
	///to decrease the likelihood of error when accessing values
	///in code.
	///ex:
	///field value = row.getValue(LevelTutorialSchema.FieldName);
	///</Summary>
	public static class LevelTutorialSchema
	{
		/// <summary>
		/// These fields are mutable statics. Reassigning one changes every lookup that uses it.
		/// </summary>
		public static string TableName = "LevelTutorial";
		public static string FieldautoHide = "autoHide";
		public static string FieldautoHideTime = "autoHideTime";
		public static string FieldtutorialPath = "tutorialPath";
		public static string FieldtutorialText = "tutorialText";
		/// <summary>
		/// The key list is sparse, for example Level_0003 has no entry, so only levels with a hint
		/// have a row here.
		/// </summary>
		public static string KeyLevel_0001 = "Level_0001";
		public static string KeyLevel_0002 = "Level_0002";
		public static string KeyLevel_0004 = "Level_0004";
		public static string KeyLevel_0005 = "Level_0005";
		public static string KeyLevel_0006 = "Level_0006";
		public static string KeyLevel_0007 = "Level_0007";
		public static string KeyLevel_0009 = "Level_0009";
		public static string KeyLevel_0011 = "Level_0011";
		public static string KeyLevel_0019 = "Level_0019";
		public static string KeyLevel_0024 = "Level_0024";
		public static string KeyLevel_0030 = "Level_0030";
		public static string KeyLevel_0036 = "Level_0036";
		public static string KeyLevel_0066 = "Level_0066";
		public static string KeyLevel_0073 = "Level_0073";
		public static string KeyLevel_0083 = "Level_0083";
		public static string KeyLevel_0106 = "Level_0106";
		public static string KeyLevel_0118 = "Level_0118";
		public static string KeyLevel_0146 = "Level_0146";
		public static string KeyLevel_0167 = "Level_0167";
		public static string KeyLevel_0206 = "Level_0206";
		public static string KeyLevel_0239 = "Level_0239";
	}
}
