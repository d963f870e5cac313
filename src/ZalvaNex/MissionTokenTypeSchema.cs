/*
 * Names the MissionTokenType table and its row keys. It defines no Field strings, which matches
 * the empty column map in MissionTokenTypeTable.
 */
namespace ZalvaNex
{
	public static class MissionTokenTypeSchema
	{
		public static string TableName = "MissionTokenType";
		/// <summary>
		/// These are the keys a MissionToken's type column can name. MissionToken.typeVal passes
		/// the stored string unchanged to MissionTokenTypeTable.GetByKey, so case matters:
		/// "challenge" is lowercase but "BlockerLayer" is not.
		/// </summary>
		public static string KeyBlockerLayer = "BlockerLayer";
		public static string Keychallenge = "challenge";
		public static string KeychallengeCountry = "challengeCountry";
		public static string KeychallengeRecipe = "challengeRecipe";
		public static string KeyChest = "Chest";
		public static string KeyfallTiles = "fallTiles";
		public static string KeygoldChest = "goldChest";
		public static string KeyHiddenLayer = "HiddenLayer";
		public static string KeyHookLayer = "HookLayer";
		public static string Keylayer = "layer";
		public static string Keylevel = "level";
		public static string Keymoves = "moves";
		public static string KeyMovesCountDownLayer = "MovesCountDownLayer";
		public static string Keypoints = "points";
		public static string KeypowerUp = "powerUp";
		public static string KeyreachLevel = "reachLevel";
		public static string KeyreachPoint = "reachPoint";
		public static string Keystar = "star";
		public static string Keytile = "tile";
		public static string KeyUseBooster = "UseBooster";
		public static string KeyUsePowerUp = "UsePowerUp";
		public static string KeywinCondition = "winCondition";
	}
}
