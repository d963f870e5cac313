/*
 * Names the ProductMetaReward table, its type field and its row keys.
 */
namespace ZalvaNex
{
	public static class ProductMetaRewardSchema
	{
		//Table Name
		public static string TableName = "ProductMetaReward";

		//Fields
		public static string Fieldtype = "type";

		//Keys
		public static string Keyp_boosterBomb = "p_boosterBomb";

		public static string Keyp_boosterButterfly = "p_boosterButterfly";
		public static string Keyp_boosterMoves = "p_boosterMoves";
		/// <summary>
		/// Some of these strings also appear in other schemas: p_live and p_inifiteLives in
		/// ProductLiveSchema, and the three p_powerUp keys in ProductPowerUpSchema, so one key can
		/// name rows in several tables.
		/// </summary>
		public static string Keyp_inifiteLives = "p_inifiteLives";
		public static string Keyp_live = "p_live";
		public static string Keyp_liveRanking = "p_liveRanking";
		public static string Keyp_powerUpExplosive = "p_powerUpExplosive";
		public static string Keyp_powerUpHorizontal = "p_powerUpHorizontal";
		public static string Keyp_powerUpVertical = "p_powerUpVertical";
		public static string Keyp_softCoin = "p_softCoin";
	}
}
