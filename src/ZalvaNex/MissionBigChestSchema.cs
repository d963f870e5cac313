/*
 * Names the MissionBigChest table, its four columns and its three row keys: Bronze, Gold and
 * Silver.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class MissionBigChestSchema
	{
		public static string KeyBronze = "Bronze";
		public static string KeyGold = "Gold";
		public static string KeySilver = "Silver";
		public static string TableName = "MissionBigChest";
		/// <summary>
		/// These column names are the keys of MissionBigChestTable's field map and the names the
		/// MissionBigChest row reads by.
		/// </summary>
		public static string FieldgameGame = "gameGame";
		public static string Fieldimage = "image";
		public static string Fieldindex = "index";
		public static string FieldpointToUnlock = "pointToUnlock";
	}
}
