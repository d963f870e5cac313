/*
 * Names the TileDestroyColor table, its four columns, and one Key string, KeyTileDestroyColor,
 * whose value equals the table name.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileDestroyColorSchema
    {
        public static string TableName = "TileDestroyColor";
		public static string Fielddamage = "damage";
		public static string Fielddelay = "delay";
		public static string FielddelayOffset = "delayOffset";
		public static string FieldspecialEffect = "specialEffect";
		public static string KeyTileDestroyColor = "TileDestroyColor";

    }
}
