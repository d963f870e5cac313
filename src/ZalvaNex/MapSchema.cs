// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// Static name table for the Map data: TableName and FieldresourcePath give the strings
	/// MapTable registers with its base class and Map reads back through GetValue, and the Key
	/// constants name individual rows so callers can fetch them with MapTable.GetByKey instead of
	/// spelling out literals. Every member is a mutable public static string, not a const, so
	/// assigning to one changes the name every later lookup uses.
	/// </summary>
	public static class MapSchema
	{
		/// <summary>
		/// Passed by MapTable's constructor as the table name for the base class.
		/// </summary>
		public static string TableName = "Map";
		/// <summary>
		/// Shared by MapTable's field registration and Map.resourcePathVal, so changing this value
		/// renames the field in both places at once.
		/// </summary>
		public static string FieldresourcePath = "resourcePath";

		/// <summary>
		/// Row key constants: each value equals its constant name minus the Key prefix, for example
		/// KeyMapPizza holds MapPizza, and each is only meaningful if a row with that key was
		/// loaded into MapTable.
		/// </summary>
		public static string KeyMapBakewellPudding = "MapBakewellPudding";
		public static string KeyMapBeefWellington = "MapBeefWellington";
		public static string KeyMapBrownie = "MapBrownie";
		public static string KeyMapBuffaloWings = "MapBuffaloWings";
		public static string KeyMapBullabesa = "MapBullabesa";
		public static string KeyMapCaldoRes = "MapCaldoRes";
		public static string KeyMapCaprese = "MapCaprese";
		public static string KeyMapCarciofi = "MapCarciofi";
		public static string KeyMapCharSiu = "MapCharSiu";
		public static string KeyMapChickenPotPie = "MapChickenPotPie";
		public static string KeyMapChopSuey = "MapChopSuey";
		public static string KeyMapClamChowder = "MapClamChowder";
		public static string KeyMapCornishPasties = "MapCornishPasties";
		/// <summary>
		/// MapDefault sits in the alphabetical list like any other key; nothing in this class marks
		/// it as a fallback.
		/// </summary>
		public static string KeyMapDefault = "MapDefault";
		public static string KeyMapEmpanada = "MapEmpanada";
		/// <summary>
		/// Event keys carry a trailing number, so MapEventItaly1 through MapEventItaly4 and
		/// MapEventJapan1 through MapEventJapan4 are four distinct rows each, alongside the lone
		/// MapEvent1.
		/// </summary>
		public static string KeyMapEvent1 = "MapEvent1";
		public static string KeyMapEventItaly1 = "MapEventItaly1";
		public static string KeyMapEventItaly2 = "MapEventItaly2";
		public static string KeyMapEventItaly3 = "MapEventItaly3";
		public static string KeyMapEventItaly4 = "MapEventItaly4";
		public static string KeyMapEventJapan1 = "MapEventJapan1";
		public static string KeyMapEventJapan2 = "MapEventJapan2";
		public static string KeyMapEventJapan3 = "MapEventJapan3";
		public static string KeyMapEventJapan4 = "MapEventJapan4";
		public static string KeyMapFriedIcecream = "MapFriedIcecream";
		public static string KeyMapFrijoles = "MapFrijoles";
		public static string KeyMapGazpacho = "MapGazpacho";
		public static string KeyMapGreenTomatoes = "MapGreenTomatoes";
		public static string KeyMapKarage = "MapKarage";
		public static string KeyMapKaregi = "MapKaregi";
		public static string KeyMapKedgeree = "MapKedgeree";
		public static string KeyMapLasagna = "MapLasagna";
		public static string KeyMapLouisianaRibs = "MapLouisianaRibs";
		public static string KeyMapMacaron = "MapMacaron";
		public static string KeyMapMagret = "MapMagret";
		public static string KeyMapMochi = "MapMochi";
		public static string KeyMapOkonomiyaki = "MapOkonomiyaki";
		public static string KeyMapPaella = "MapPaella";
		public static string KeyMapPanDeMuerto = "MapPanDeMuerto";
		public static string KeyMapPate = "MapPate";
		public static string KeyMapPizza = "MapPizza";
		public static string KeyMapQuiche = "MapQuiche";
		public static string KeyMapRamen = "MapRamen";
		public static string KeyMapRatatouille = "MapRatatouille";
		public static string KeyMapSanbeji = "MapSanbeji";
		public static string KeyMapSardinas = "MapSardinas";
		public static string KeyMapScotchBroth = "MapScotchBroth";
		public static string KeyMapSheperdsPie = "MapSheperdsPie";
		public static string KeyMapSpaghetti = "MapSpaghetti";
		public static string KeyMapSpringRolls = "MapSpringRolls";
		public static string KeyMapSushi = "MapSushi";
		public static string KeyMapSweetandSourPork = "MapSweetandSourPork";
		public static string KeyMapTacos = "MapTacos";
		public static string KeyMapTaiyaki = "MapTaiyaki";
		public static string KeyMapTakoyaki = "MapTakoyaki";
		public static string KeyMapTalla = "MapTalla";
		public static string KeyMapTamal = "MapTamal";
		public static string KeyMapTempura = "MapTempura";
		public static string KeyMapTiramisu = "MapTiramisu";
		public static string KeyMapTorrijas = "MapTorrijas";
		public static string KeyMapTortilla = "MapTortilla";
		public static string KeyMapYakisoba = "MapYakisoba";
		public static string KeyMapYakitori = "MapYakitori";	}
}
