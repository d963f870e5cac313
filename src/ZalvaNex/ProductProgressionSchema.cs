/*
 * Names the ProductProgression table and its only row key, p_progression.
 */
namespace ZalvaNex
{
	public static class ProductProgressionSchema
	{
		//Table Name
		public static string TableName = "ProductProgression";

		//Keys
		public static string Keyp_progression = "p_progression";
	}
}
