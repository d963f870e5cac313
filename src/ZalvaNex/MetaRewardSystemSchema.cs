/*
 * Names the MetaRewardSystem table and its two columns. It also exposes the table's row keys as
 * members of the Priravex.BSM.MetaRewardSystem enum rather than as strings, because
 * MetaRewardSystemTable is keyed by that enum.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class MetaRewardSystemSchema
	{
		public static Priravex.BSM.MetaRewardSystem KeyChallenge = Priravex.BSM.MetaRewardSystem.Challenge;
		/// <summary>
		/// There is no initializer, so this holds default(MetaRewardSystem), the enum's zero value.
		/// </summary>
		public static Priravex.BSM.MetaRewardSystem KeyDefault;
		public static Priravex.BSM.MetaRewardSystem KeyEvent = Priravex.BSM.MetaRewardSystem.Event;
		public static Priravex.BSM.MetaRewardSystem KeyLevelUp = Priravex.BSM.MetaRewardSystem.LevelUp;
		public static Priravex.BSM.MetaRewardSystem KeyQuest = Priravex.BSM.MetaRewardSystem.Quest;
		public static Priravex.BSM.MetaRewardSystem KeyRanking = Priravex.BSM.MetaRewardSystem.Ranking;
		public static Priravex.BSM.MetaRewardSystem KeySaga = Priravex.BSM.MetaRewardSystem.Saga;
		public static Priravex.BSM.MetaRewardSystem KeyStar = Priravex.BSM.MetaRewardSystem.Star;
		public static Priravex.BSM.MetaRewardSystem KeyStarEvent = Priravex.BSM.MetaRewardSystem.StarEvent;
		public static string TableName = "MetaRewardSystem";
		/// <summary>
		/// Used both by MetaRewardSystemTable to declare the columns and by the MetaRewardSystem
		/// row class to read them.
		/// </summary>
		public static string FieldcategoryFactor = "categoryFactor";
		public static string FieldcategoryType = "categoryType";
	}
}
