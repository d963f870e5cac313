/*
 * Column names and row keys for TileMatchConfig. The field names always equal what
 * TileMatchConfigTable registers and what TileMatchConfig reads, because both use these fields.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileMatchConfigSchema
	{
		public static string TableName = "TileMatchConfig";
		public static string FieldbyAny = "byAny";
		public static string FieldbyColor = "byColor";
		/// <summary>
		/// Unlike its neighbours, this name starts with a capital B. The table and the row both use
		/// this constant, so the spelling carries through unchanged.
		/// </summary>
		public static string FieldByNeighbour = "ByNeighbour";
		public static string FieldbyNone = "byNone";
		public static string FieldbySource = "bySource";
		public static string FieldbyType = "byType";
		public static string FieldbyTypeAndColor = "byTypeAndColor";
		public static string FieldisFinderBlocker = "isFinderBlocker";
		public static string KeyBlockerMatch = "BlockerMatch";
		public static string KeyMatchByAny = "MatchByAny";
		public static string KeyMatchByColor = "MatchByColor";
		public static string KeyMatchByNeighbour = "MatchByNeighbour";
		public static string KeyMatchByNone = "MatchByNone";
		public static string KeyMatchBySource = "MatchBySource";
		public static string KeyMatchByType = "MatchByType";
		public static string KeyMatchByTypeAndColor = "MatchByTypeAndColor";
		public static string KeySpecialMatchByNeighbour = "SpecialMatchByNeighbour";
		public static string KeySpecialsMatch = "SpecialsMatch";
	}
}
