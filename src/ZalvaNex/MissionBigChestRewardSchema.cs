/*
 * Names the MissionBigChestReward table, its tier column and its three row keys, which match
 * MissionBigChestSchema's keys.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class MissionBigChestRewardSchema
	{
		public static string KeyBronze = "Bronze";
		public static string KeyGold = "Gold";
		public static string KeySilver = "Silver";
		public static string TableName = "MissionBigChestReward";
		public static string Fieldtier = "tier";
	}
}
