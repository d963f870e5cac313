/*
 * Defines the schema strings and row type for a single-flag special offer setting.
 * specialOfferConfig reads "enable" through GetValue and converts it to bool.
 */
namespace ZalvaNexLogic
{
	using System;
	using GameDBLibrary;
	
	public static class specialOfferConfigSchema
	{
		public static string TableName = "specialOfferConfig";
		
		public static string Fieldenable = "enable";
		public static string Keydefault = "default";
	}
	
	public class specialOfferConfig : RowBase
	{
		private GameDB m_gameDB;
		public specialOfferConfig(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
		
		/// <summary>
		/// A stored string must read true or false, ignoring case.
		/// </summary>
		public bool enableVal { get { return (bool)Convert.ChangeType(GetValue(specialOfferConfigSchema.Fieldenable), typeof(bool)); } }
	}
}
