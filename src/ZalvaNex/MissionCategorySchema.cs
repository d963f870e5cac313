/*
 * Lists the MissionCategory table's name and the row keys that Mission's category column can refer
 * to.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class MissionCategorySchema
	{
		/// <summary>
		/// Each key equals its constant's name without the Key prefix, for example KeyChallenge
		/// holds Challenge.
		/// </summary>
		public static string KeyChallenge = "Challenge";
		public static string KeyChallengeCountry = "ChallengeCountry";
		public static string KeyChallengeRecipe = "ChallengeRecipe";
		public static string KeyChest = "Chest";
		public static string KeyDestroyLayer = "DestroyLayer";
		public static string KeyDestroyTile = "DestroyTile";
		public static string KeyFallTiles = "FallTiles";
		public static string KeyGoldChest = "GoldChest";
		public static string KeyLevels = "Levels";
		public static string KeyMovements = "Movements";
		public static string KeyPoints = "Points";
		public static string KeyPowerUps = "PowerUps";
		public static string KeyReachLevel = "ReachLevel";
		public static string KeyReachPoints = "ReachPoints";
		public static string KeyStars = "Stars";
		public static string KeyTurns = "Turns";
		public static string KeyUseBooster = "UseBooster";
		public static string KeyUsePowerUp = "UsePowerUp";
		public static string KeyWinCondition = "WinCondition";
		public static string TableName = "MissionCategory";
	}
}
