/*
 * Table name, its one field name and two row keys for TileMulticolor.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileMulticolorSchema
	{
		public static string TableName = "TileMulticolor";
		public static string FielddestroyOnMatch = "destroyOnMatch";
		public static string KeyTileNormalMulticolor = "TileNormalMulticolor";
		public static string KeyTileNormalMulticolorV2 = "TileNormalMulticolorV2";
	}
}
