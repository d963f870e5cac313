/*
 * Names the ProductPowerUp table, its powerUpId field and three row keys; the same keys also
 * appear in ProductMetaRewardSchema.
 */
namespace ZalvaNex
{
	public static class ProductPowerUpSchema
	{
		//Table Name
		public static string TableName = "ProductPowerUp";

		//Fields
		public static string FieldpowerUpId = "powerUpId";

		//Keys
		public static string Keyp_powerUpExplosive = "p_powerUpExplosive";

		public static string Keyp_powerUpHorizontal = "p_powerUpHorizontal";
		public static string Keyp_powerUpVertical = "p_powerUpVertical";
	}
}
