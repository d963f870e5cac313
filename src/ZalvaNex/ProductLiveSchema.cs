/*
 * Names the ProductLive table, its isInfinite field and two row keys for ProductLiveTable and
 * ProductLive.
 */
namespace ZalvaNex
{
	public static class ProductLiveSchema
	{
		//Table Name
		public static string TableName = "ProductLive";

		//Fields
		public static string FieldisInfinite = "isInfinite";

		//Keys
		public static string Keyp_inifiteLives = "p_inifiteLives";

		public static string Keyp_live = "p_live";
	}
}
