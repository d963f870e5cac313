/*
 * Names of the Achievements table and its fields, plus the keys of its known rows, as static
 * strings used by the row class and the table definition.
 */
using TelleFen;
using GameDBLibrary;
using UnityEngine;

namespace ZalvaNex {
	public static class AchievementsSchema {
		public static string TableName = "Achievements";
		
		/// <summary>
		/// These must match the keys of the field map in AchievementsTable and the names passed to
		/// GetValue in Achievements, spelling included.
		/// </summary>
		public static string Fieldcategory = "category";
		public static string Fieldincrementental = "incrementental";
		public static string FieldstoreId = "storeId";
		public static string FieldtokenInfo = "tokenInfo";
		
		/// <summary>
		/// Row keys for lookups such as AchievementsTable.GetByKey(KeyRedBubble). They are in
		/// ordinal order, so CompleteLevel105 sorts before CompleteLevel35.
		/// </summary>
		public static string KeyBlueBubble = "BlueBubble";
		public static string KeyBoosters = "Boosters";
		public static string KeyCompleteLevel10 = "CompleteLevel10";
		public static string KeyCompleteLevel105 = "CompleteLevel105";
		public static string KeyCompleteLevel275 = "CompleteLevel275";
		public static string KeyCompleteLevel35 = "CompleteLevel35";
		public static string KeyCompleteLevel500 = "CompleteLevel500";
		public static string KeyDestroyPoweUps = "DestroyPoweUps";
		public static string KeyFirstRecipe = "FirstRecipe";
		public static string KeyGoldMissionChest = "GoldMissionChest";
		public static string KeyGreenBubble = "GreenBubble";
		public static string KeyPowerUps = "PowerUps";
		public static string KeyPurpleBubble = "PurpleBubble";
		public static string KeyRecipes10 = "Recipes10";
		public static string KeyRecipes25 = "Recipes25";
		public static string KeyRecipes50 = "Recipes50";
		public static string KeyRedBubble = "RedBubble";
		public static string KeyStartChest = "StartChest";
		public static string KeyYellowBubble = "YellowBubble";
	}
}
