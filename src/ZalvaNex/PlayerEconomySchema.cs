/*
 * Holds the PlayerEconomy table and field names.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class PlayerEconomySchema
	{
		public static string TableName = "PlayerEconomy";
		public static string FieldhardCoins = "hardCoins";
		public static string FieldsoftCoins = "softCoins";
		/// <summary>
		/// PlayerEconomyTable has a foreign key to Player, so this is a Player key.
		/// </summary>
		public static string KeyPlayerLocal = "PlayerLocal";
    }
}
