/*
 * Names the ProductBooster table, three of its row keys and its single boosterId field, which
 * ProductBoosterTable and ProductBooster refer to.
 */
namespace ZalvaNex
{
	public static class ProductBoosterSchema
	{
		public static string TableName = "ProductBooster";
		public static string Keyp_boosterBomb = "p_boosterBomb";
		public static string Keyp_boosterButterfly = "p_boosterButterfly";
		public static string Keyp_boosterMoves = "p_boosterMoves";
		public static string FieldboosterId = "boosterId";
	}
}
