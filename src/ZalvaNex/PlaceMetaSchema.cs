/*
 * Holds the table name, field names and known row keys for PlaceMeta. PlaceMeta getters and
 * PlaceMetaTable share these strings.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class PlaceMetaSchema
	{
		public static string TableName = "PlaceMeta";
		public static string FieldflagThumbnail = "flagThumbnail";
		public static string FieldminLevelIndex = "minLevelIndex";
		public static string FieldmustShow = "mustShow";
		public static string Fieldname = "name";
		public static string Fieldrecipes = "recipes";
		/// <summary>
		/// PlaceMetaTable is declared with a foreign key to Place, so these constants name Place
		/// row keys.
		/// </summary>
		public static string KeyPlaceChina = "PlaceChina";
		public static string KeyPlaceDefault = "PlaceDefault";
		public static string KeyPlaceMejico = "PlaceMejico";
		public static string KeyPlaceParis = "PlaceParis";
		public static string KeyPlaceRome = "PlaceRome";
		public static string KeyPlaceSpain = "PlaceSpain";
		public static string KeyPlaceTokyo = "PlaceTokyo";
		public static string KeyPlaceUK = "PlaceUK";
		public static string KeyPlaceUSA = "PlaceUSA";
    }
}
