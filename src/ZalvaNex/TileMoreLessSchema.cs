/*
 * Table name and six field names for TileMoreLess, with no row keys. TileMoreLessTable's
 * definitions and TileMoreLess's getters both read these strings.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileMoreLessSchema
	{
		public static string TableName = "TileMoreLess";
		public static string Fieldamount = "amount";
		public static string FieldgoToLessTrigger = "goToLessTrigger";
		public static string FieldgoToMoreTrigger = "goToMoreTrigger";
		public static string FieldisPositive = "isPositive";
		public static string FieldstartLessTrigger = "startLessTrigger";
		public static string FieldstartMoreTrigger = "startMoreTrigger";
	}
}
