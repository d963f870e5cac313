/*
 * Names the ProductMove table and its only row key, p_move.
 */
namespace ZalvaNex
{
	public static class ProductMoveSchema
	{
		//Table Name
		public static string TableName = "ProductMove";

		//Keys
		public static string Keyp_move = "p_move";
	}
}
