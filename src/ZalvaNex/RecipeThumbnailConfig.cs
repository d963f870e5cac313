/*
 * Defines the row type and schema for per-recipe thumbnail settings: nine image slots, each stored
 * as a key and resolved to a Thumbnail row through the ThumbnailTable of the GameDB given at
 * construction. The schema's keys repeat the recipe keys of RecipeSchema. Its field names are also
 * the ones RecipeThumbnailConfigTable registers, so changing a field string here changes both the
 * getter lookup and the table definition.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex {
public class RecipeThumbnailConfig : RowBase
{
	/// <summary>
	/// Read by all nine Val getters; nothing in this class reassigns it after the constructor.
	/// </summary>
	private GameDB m_gameDB;

	public RecipeThumbnailConfig(string key, GameDB gameDB) : base(key)
	{
		m_gameDB = gameDB;
	}

	public string cleanThumbnailKeyVal { 
		// A null stored value converts to a null key, and cleanThumbnailVal then returns null
		// without touching ThumbnailTable. A non-string value goes through Convert.ChangeType,
		// e.g. the int 5 becomes the key "5".
		get { return (string)Convert.ChangeType(GetValue(RecipeThumbnailConfigSchema.FieldcleanThumbnail),typeof(string)); } 
	}

	public Thumbnail cleanThumbnailVal { 
		// Each read calls ThumbnailTable.GetByKey again with no caching, and the key getter runs
		// twice: once for the null test and once for the lookup.
		get { return cleanThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(cleanThumbnailKeyVal) : null; } 
	}

	public string coalThumbnailKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeThumbnailConfigSchema.FieldcoalThumbnail),typeof(string)); } 
	}

	public Thumbnail coalThumbnailVal { 
		get { return coalThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(coalThumbnailKeyVal) : null; } 
	}

	public string defaultThumbnailKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeThumbnailConfigSchema.FielddefaultThumbnail),typeof(string)); } 
	}

	public Thumbnail defaultThumbnailVal { 
		// No getter here falls back to the default slot when its own key is null, so a caller that
		// wants that fallback must read defaultThumbnailVal itself.
		get { return defaultThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(defaultThumbnailKeyVal) : null; } 
	}

	public string emptyPlateThumbnailKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeThumbnailConfigSchema.FieldemptyPlateThumbnail),typeof(string)); } 
	}

	public Thumbnail emptyPlateThumbnailVal { 
		get { return emptyPlateThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(emptyPlateThumbnailKeyVal) : null; } 
	}

	public string fullPlateThumbnailKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeThumbnailConfigSchema.FieldfullPlateThumbnail),typeof(string)); } 
	}

	public Thumbnail fullPlateThumbnailVal { 
		get { return fullPlateThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(fullPlateThumbnailKeyVal) : null; } 
	}

	public string levelCompleteThumbnailKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeThumbnailConfigSchema.FieldlevelCompleteThumbnail),typeof(string)); } 
	}

	public Thumbnail levelCompleteThumbnailVal { 
		get { return levelCompleteThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(levelCompleteThumbnailKeyVal) : null; } 
	}

	public string levelInfoThumbnailKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeThumbnailConfigSchema.FieldlevelInfoThumbnail),typeof(string)); } 
	}

	public Thumbnail levelInfoThumbnailVal { 
		get { return levelInfoThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(levelInfoThumbnailKeyVal) : null; } 
	}

	public string rescueThumbnailKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeThumbnailConfigSchema.FieldrescueThumbnail),typeof(string)); } 
	}

	public Thumbnail rescueThumbnailVal { 
		get { return rescueThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(rescueThumbnailKeyVal) : null; } 
	}

	public string sagaThumbnailKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeThumbnailConfigSchema.FieldsagaThumbnail),typeof(string)); } 
	}

	public Thumbnail sagaThumbnailVal { 
		get { return sagaThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(sagaThumbnailKeyVal) : null; } 
	}
}

/// <summary>
/// The Key strings repeat those in RecipeSchema, so a recipe key can also be used as a key of this
/// table.
/// </summary>
public static class RecipeThumbnailConfigSchema
{
	public static string TableName = "RecipeThumbnailConfig";

	public static string KeyArtichoke = "Artichoke";

	public static string KeyBakewellPundding = "BakewellPundding";

	public static string KeyBeefWellington = "BeefWellington";

	public static string KeyBrownie = "Brownie";

	public static string KeyBuffaloWings = "BuffaloWings";

	public static string KeyBullabesa = "Bullabesa";

	public static string KeyCaldodeRes = "CaldodeRes";

	public static string KeyCaprese = "Caprese";

	public static string KeyCharSiu = "CharSiu";

	public static string KeyChickenPotPie = "ChickenPotPie";

	public static string KeyChopSuey = "ChopSuey";

	public static string KeyClamChowder = "ClamChowder";

	public static string KeyCornishPasties = "CornishPasties";

	public static string KeyEmpanada = "Empanada";

	public static string KeyFriedIceCream = "FriedIceCream";

	public static string KeyFrigoles = "Frigoles";

	public static string KeyGazpacho = "Gazpacho";

	public static string KeyGreenTomatoes = "GreenTomatoes";

	public static string KeyKarage = "Karage";

	public static string KeyKedgeree = "Kedgeree";

	public static string KeyLasagna = "Lasagna";

	public static string KeyLouisianaRibs = "LouisianaRibs";

	public static string KeyMacarons = "Macarons";

	public static string KeyMagret = "Magret";

	public static string KeyMakiSushi = "MakiSushi";

	public static string KeyMochi = "Mochi";

	public static string KeyOkonomiyaki = "Okonomiyaki";

	public static string KeyPaella = "Paella";

	public static string KeyPanDeMuerto = "PanDeMuerto";

	public static string KeyPate = "Pate";

	public static string KeyPizza = "Pizza";

	public static string KeyQuicheLorraine = "QuicheLorraine";

	public static string KeyRamen = "Ramen";

	public static string KeyRatatouille = "Ratatouille";

	public static string KeySanbeiji = "Sanbeiji";

	public static string KeySardinas = "Sardinas";

	public static string KeyScotchBroth = "ScotchBroth";

	public static string KeySheperdsPie = "SheperdsPie";

	public static string KeySpaghetti = "Spaghetti";

	public static string KeySpringRolls = "SpringRolls";

	public static string KeySweetandSourPork = "SweetandSourPork";

	public static string KeyTacos = "Tacos";

	public static string KeyTaiyaki = "Taiyaki";

	public static string KeyTakoyaki = "Takoyaki";

	public static string KeyTalla = "Talla";

	public static string KeyTamal = "Tamal";

	public static string KeyTempura = "Tempura";

	public static string KeyTiramisu = "Tiramisu";

	public static string KeyTorrija = "Torrija";

	public static string KeyTortilla = "Tortilla";

	public static string KeyYakisoba = "Yakisoba";

	public static string KeyYakitori = "Yakitori";

	/// <summary>
	/// Used both by the getters above and by RecipeThumbnailConfigTable when it registers its
	/// fields; every one of the nine refers to Thumbnail.
	/// </summary>
	public static string FieldcleanThumbnail = "cleanThumbnail";

	public static string FieldcoalThumbnail = "coalThumbnail";

	public static string FielddefaultThumbnail = "defaultThumbnail";

	public static string FieldemptyPlateThumbnail = "emptyPlateThumbnail";

	public static string FieldfullPlateThumbnail = "fullPlateThumbnail";

	public static string FieldlevelCompleteThumbnail = "levelCompleteThumbnail";

	public static string FieldlevelInfoThumbnail = "levelInfoThumbnail";

	public static string FieldrescueThumbnail = "rescueThumbnail";

	public static string FieldsagaThumbnail = "sagaThumbnail";
}
}
