/*
 * Names the ProductPrice table, its three Float price fields and the keys of its rows.
 */
namespace ZalvaNex
{
	public static class ProductPriceSchema
	{
		//Table Name
		public static string TableName = "ProductPrice";

		//Fields
		public static string FieldhardCoinPrice = "hardCoinPrice";

		/// <summary>
		/// ProductPrice passes these field names to GetValue and ProductPriceTable registers them,
		/// so both must change together.
		/// </summary>
		public static string FieldprogressionPrice = "progressionPrice";
		public static string FieldsoftCoinPrice = "softCoinPrice";

		//Keys
		public static string Keypc_continue_event = "pc_continue_event";

		public static string Keypc_continue01 = "pc_continue01";
		public static string Keypc_continue02 = "pc_continue02";
		public static string Keypc_continue03 = "pc_continue03";
		public static string Keypc_continue04 = "pc_continue04";
		public static string Keypp_5lives = "pp_5lives";
		/// <summary>
		/// pp_booster01, pp_pack01 and pp_powerUp01 have no constant in ProductPackSchema; the
		/// other keys here are spelled the same as pack keys, so one string can look up rows in
		/// both tables.
		/// </summary>
		public static string Keypp_booster01 = "pp_booster01";
		public static string Keypp_boosterBomb = "pp_boosterBomb";
		public static string Keypp_boosterButerfly = "pp_boosterButerfly";
		public static string Keypp_boosterMoves = "pp_boosterMoves";
		public static string Keypp_live = "pp_live";
		public static string Keypp_pack01 = "pp_pack01";
		public static string Keypp_powerUp01 = "pp_powerUp01";
		public static string Keypp_powerupExplosive = "pp_powerupExplosive";
		public static string Keypp_powerupHorizontal = "pp_powerupHorizontal";
		public static string Keypp_powerupVertical = "pp_powerupVertical";
	}
}
