/*
 * Table name, its one field name and one row key for TileMimetic.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileMimeticSchema
	{
		public static string TableName = "TileMimetic";
		public static string FieldmatchDelay = "matchDelay";
		public static string KeyTileMimeticV2 = "TileMimeticV2";
	}
}
