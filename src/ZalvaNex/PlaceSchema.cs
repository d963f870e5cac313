/*
 * Holds the Place table name, its field names and the keys of particular rows. The strings are
 * shared by PlaceTable's field map and the Place getters.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class PlaceSchema
	{
		public static string TableName = "Place";
		/// <summary>
		/// Field names must match the field-map keys exactly, because GetValue looks values up by
		/// these strings.
		/// </summary>
		public static string FieldbackgroundId = "backgroundId";
		public static string Fielddescription = "description";
		public static string Fieldname = "name";
		public static string FieldresourcePath = "resourcePath";
		public static string Fieldthumbnail = "thumbnail";
		public static string FieldzoneTrigger = "zoneTrigger";
		/// <summary>
		/// Row keys that code can pass to PlaceTable.GetByKey.
		/// </summary>
		public static string KeyPlaceChina = "PlaceChina";
		public static string KeyPlaceDefault = "PlaceDefault";
		public static string KeyPlaceLondon = "PlaceLondon";
		public static string KeyPlaceMejico = "PlaceMejico";
		public static string KeyPlaceParis = "PlaceParis";
		public static string KeyPlaceRome = "PlaceRome";
		public static string KeyPlaceSpain = "PlaceSpain";
		public static string KeyPlaceTokyo = "PlaceTokyo";
		public static string KeyPlaceUK = "PlaceUK";
		public static string KeyPlaceUsa = "PlaceUsa";
    }
}
