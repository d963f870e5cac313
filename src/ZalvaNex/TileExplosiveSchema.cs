/*
 * Column names and row keys for TileExplosive. The table's field definitions and the row getters
 * both read these strings, so the two stay matched.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileExplosiveSchema
	{
		public static string TableName = "TileExplosive";
		public static string Fielddamage = "damage";
		public static string Fielddelay = "delay";
		public static string Fieldrange = "range";
		public static string KeyTileExplosiveDefault = "TileExplosiveDefault";
		public static string KeyTileExplosivePowerUp = "TileExplosivePowerUp";
	}
}
