/*
 * Names the TileDestroyDirectional table and the five columns that TileDestroyDirectional reads.
 * It also lists eight Key strings: ones ending in LineEast, LineWest, LineSouthEast and
 * LineSouthWest, each paired with a variant that appends Rotate. Each value equals its field name
 * without the Key prefix, so KeyTileDestroyDirectionalLineEastRotate holds
 * "TileDestroyDirectionalLineEastRotate".
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileDestroyDirectionalSchema
    {
        public static string TableName = "TileDestroyDirectional";
		public static string FieldchangeDirection = "changeDirection";
		public static string Fielddamage = "damage";
		public static string Fielddelay = "delay";
		public static string Fielddirections = "directions";
		public static string FieldinitialDirection = "initialDirection";
		public static string KeyTileDestroyDirectionalLineEast = "TileDestroyDirectionalLineEast";
		public static string KeyTileDestroyDirectionalLineEastRotate = "TileDestroyDirectionalLineEastRotate";
		public static string KeyTileDestroyDirectionalLineSouthEast = "TileDestroyDirectionalLineSouthEast";
		public static string KeyTileDestroyDirectionalLineSouthEastRotate = "TileDestroyDirectionalLineSouthEastRotate";
		public static string KeyTileDestroyDirectionalLineSouthWest = "TileDestroyDirectionalLineSouthWest";
		public static string KeyTileDestroyDirectionalLineSouthWestRotate = "TileDestroyDirectionalLineSouthWestRotate";
		public static string KeyTileDestroyDirectionalLineWest = "TileDestroyDirectionalLineWest";
		public static string KeyTileDestroyDirectionalLineWestRotate = "TileDestroyDirectionalLineWestRotate";

    }
}
