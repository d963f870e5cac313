/*
 * Holds the PlayerExperienceLevel table name, its field names and its level row keys.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class PlayerExperienceLevelSchema
	{
		public static string TableName = "PlayerExperienceLevel";
		public static string FieldexperienceToNextLevel = "experienceToNextLevel";
		public static string FieldrewardId = "rewardId";
		/// <summary>
		/// The keys are numeric strings and are listed in string order, which places "10" between
		/// "1" and "2". Callers must pass these strings, not ints.
		/// </summary>
		public static string Key1 = "1";
		public static string Key10 = "10";
		public static string Key2 = "2";
		public static string Key3 = "3";
		public static string Key4 = "4";
		public static string Key5 = "5";
		public static string Key6 = "6";
		public static string Key7 = "7";
		public static string Key8 = "8";
		public static string Key9 = "9";
    }
}
