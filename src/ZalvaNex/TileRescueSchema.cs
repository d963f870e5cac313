/*
 * Names the TileRescue table and lists its row keys. TileRescueTable declares no fields, so in the
 * code here a key is the only thing that tells one rescue row from another. Each value is the
 * constant's name without its Key prefix, and GetByKey and TryGetByKey take such a string as their
 * key argument.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public static class TileRescueSchema
	{
		/// <summary>
		/// TileRescueTable hands TableName to TableBase, so this value and the table's registered
		/// name are the same string.
		/// </summary>
		public static string TableName = "TileRescue";
		/// <summary>
		/// These are static fields rather than constants, so each key is read at run time wherever
		/// it is referenced, not copied into calling code when that code is compiled.
		/// </summary>
		public static string KeyTileRescue2 = "TileRescue2";
		public static string KeyTileRescueBakewellPudding = "TileRescueBakewellPudding";
		public static string KeyTileRescueBeefWellington = "TileRescueBeefWellington";
		public static string KeyTileRescueBrownie = "TileRescueBrownie";
		public static string KeyTileRescueBuffaloWings = "TileRescueBuffaloWings";
		public static string KeyTileRescueBullabesa = "TileRescueBullabesa";
		public static string KeyTileRescueCaldodeRes = "TileRescueCaldodeRes";
		public static string KeyTileRescueCaprese = "TileRescueCaprese";
		public static string KeyTileRescueCarbon = "TileRescueCarbon";
		public static string KeyTileRescueCarciofi = "TileRescueCarciofi";
		public static string KeyTileRescueCharSiu = "TileRescueCharSiu";
		public static string KeyTileRescueChickenPotPie = "TileRescueChickenPotPie";
		public static string KeyTileRescueChopSuey = "TileRescueChopSuey";
		public static string KeyTileRescueClamChowder = "TileRescueClamChowder";
		public static string KeyTileRescueCornishPasties = "TileRescueCornishPasties";
		/// <summary>
		/// Default is one key among the others. Nothing in the table code treats it specially, so a
		/// lookup for a missing key does not fall back to it.
		/// </summary>
		public static string KeyTileRescueDefault = "TileRescueDefault";
		public static string KeyTileRescueEmpanada = "TileRescueEmpanada";
		public static string KeyTileRescueFriedIceCream = "TileRescueFriedIceCream";
		public static string KeyTileRescueFrigoles = "TileRescueFrigoles";
		public static string KeyTileRescueGazpacho = "TileRescueGazpacho";
		public static string KeyTileRescueGreenTomatoes = "TileRescueGreenTomatoes";
		public static string KeyTileRescueKarage = "TileRescueKarage";
		public static string KeyTileRescueKedgeree = "TileRescueKedgeree";
		public static string KeyTileRescueLasagneMeat = "TileRescueLasagneMeat";
		public static string KeyTileRescueLouisianaRibs = "TileRescueLouisianaRibs";
		public static string KeyTileRescueMacaron = "TileRescueMacaron";
		public static string KeyTileRescueMagret = "TileRescueMagret";
		public static string KeyTileRescueMochi = "TileRescueMochi";
		public static string KeyTileRescueOkonomiyaki = "TileRescueOkonomiyaki";
		public static string KeyTileRescuePaella = "TileRescuePaella";
		public static string KeyTileRescuePanDeMuerto = "TileRescuePanDeMuerto";
		/// <summary>
		/// The value keeps the lowercase p of the constant's name, since each value copies its name
		/// minus the Key prefix.
		/// </summary>
		public static string KeyTileRescuepate = "TileRescuepate";
		public static string KeyTileRescuePizza = "TileRescuePizza";
		public static string KeyTileRescuePlaque = "TileRescuePlaque";
		public static string KeyTileRescueQuiche = "TileRescueQuiche";
		public static string KeyTileRescueRamen = "TileRescueRamen";
		public static string KeyTileRescueRatatouille = "TileRescueRatatouille";
		public static string KeyTileRescueSanbeiji = "TileRescueSanbeiji";
		public static string KeyTileRescueSardinas = "TileRescueSardinas";
		public static string KeyTileRescueScotchBroth = "TileRescueScotchBroth";
		public static string KeyTileRescueSheperdsPie = "TileRescueSheperdsPie";
		public static string KeyTileRescueSpringRoll = "TileRescueSpringRoll";
		public static string KeyTileRescueSushi = "TileRescueSushi";
		public static string KeyTileRescueSweetandSourPork = "TileRescueSweetandSourPork";
		public static string KeyTileRescueTacos = "TileRescueTacos";
		public static string KeyTileRescueTaiyaki = "TileRescueTaiyaki";
		public static string KeyTileRescueTakoyaki = "TileRescueTakoyaki";
		public static string KeyTileRescueTalla = "TileRescueTalla";
		public static string KeyTileRescueTamal = "TileRescueTamal";
		public static string KeyTileRescueTempura = "TileRescueTempura";
		public static string KeyTileRescueTiramisu = "TileRescueTiramisu";
		public static string KeyTileRescueTorrija = "TileRescueTorrija";
		public static string KeyTileRescueTortilla = "TileRescueTortilla";
		public static string KeyTileRescueYakisoba = "TileRescueYakisoba";
		/// <summary>
		/// Adding a key here only adds a string. The row itself still has to be present in the
		/// table's m_data for GetByKey or TryGetByKey to find it.
		/// </summary>
		public static string KeyTileRescueYakitori = "TileRescueYakitori";
	}
}
