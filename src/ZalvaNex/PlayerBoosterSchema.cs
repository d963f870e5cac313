/*
 * Holds the names for the PlayerBooster table and its four fields.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class PlayerBoosterSchema
	{
		public static string TableName = "PlayerBooster";
		public static string Fieldamount = "amount";
		public static string FieldboosterId = "boosterId";
		public static string FieldisUnlocked = "isUnlocked";
		public static string FieldplayerId = "playerId";
    }
}
