/*
 * Models recipes, a parentless table with KeyType.NoKey whose known row keys are listed in
 * RecipeSchema. Recipe rows expose three kinds of accessor over GetValue: plain strings
 * (ingredients, script, uncompletedText, winConditionText), one bool (isEventRecipe), and
 * references (gameName, mapId, product). Each reference comes as a key property plus a property
 * that resolves the key in LocalizationKeyTable, MapTable or ProductTable of the shared GameDB.
 * RecipePage rows point here through their recipeList, and RecipeThumbnailConfigTable names Recipe
 * as its parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex {

public class Recipe : RowBase
{
	/// <summary>
	/// Set once in the constructor and read by every reference getter; no getter checks it for
	/// null.
	/// </summary>
	private GameDB m_gameDB;

	public Recipe(string key, GameDB gameDB) : base(key)
	{
		m_gameDB = gameDB;
	}

	public string gameNameKeyVal { 
		// An unset value becomes a null key, so gameNameVal returns null instead of querying
		// LocalizationKeyTable.
		get { return (string)Convert.ChangeType(GetValue(RecipeSchema.FieldgameName),typeof(string)); } 
	}

	public LocalizationKey gameNameVal { 
		get { return gameNameKeyVal != null ? m_gameDB.LocalizationKeyTable.GetByKey(gameNameKeyVal) : null; } 
	}

	public string ingredientsVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeSchema.Fieldingredients),typeof(string)); } 
	}

	public bool isEventRecipeVal { 
		// With a value-type target such as bool, Convert.ChangeType throws InvalidCastException on
		// null, so an unset isEventRecipe throws rather than reading as false. A stored string
		// converts only if it parses as a Boolean, e.g. "True" or "false", in any letter case.
		get { return (bool)Convert.ChangeType(GetValue(RecipeSchema.FieldisEventRecipe),typeof(bool)); } 
	}

	public string mapIdKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeSchema.FieldmapId),typeof(string)); } 
	}

	public Map mapIdVal { 
		get { return mapIdKeyVal != null ? m_gameDB.MapTable.GetByKey(mapIdKeyVal) : null; } 
	}

	public string productKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeSchema.Fieldproduct),typeof(string)); } 
	}

	public Product productVal { 
		// Uses GetByKey, not TryGetByKey, so a non-null key missing from ProductTable gets
		// whatever m_data's indexer does for an absent key. A stored row of another type yields
		// null.
		get { return productKeyVal != null ? m_gameDB.ProductTable.GetByKey(productKeyVal) : null; } 
	}

	public string scriptVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeSchema.Fieldscript),typeof(string)); } 
	}

	public string uncompletedTextVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeSchema.FielduncompletedText),typeof(string)); } 
	}

	public string winConditionTextVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipeSchema.FieldwinConditionText),typeof(string)); } 
	}
}

/// <summary>
/// The Key strings are row keys of known recipes and reappear as the keys in
/// RecipeThumbnailConfigSchema, whose table names Recipe as its parent.
/// </summary>
public static class RecipeSchema
{
	public static string TableName = "Recipe";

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

	public static string FieldgameName = "gameName";

	public static string Fieldingredients = "ingredients";

	public static string FieldisEventRecipe = "isEventRecipe";

	public static string FieldmapId = "mapId";

	public static string Fieldproduct = "product";

	public static string Fieldscript = "script";

	public static string FielduncompletedText = "uncompletedText";

	public static string FieldwinConditionText = "winConditionText";
}

public class RecipeTable : TableBase
{
	public RecipeTable (Func<string, RowBase> rowFactory) : base (
		name: RecipeSchema.TableName,
		keyType: KeyType.NoKey,
		parent: null,
		rowFactory: rowFactory)
	{

		// Field kinds must agree with the Recipe accessors. The four String fields are read as
		// strings, isEventRecipe is read as bool, and the three TableRef fields are read as keys
		// into the table named by refTableName.
		m_fields = new Dictionary<string,FieldBase> {
			{ RecipeSchema.FieldgameName, new FieldBase(
				name: RecipeSchema.FieldgameName,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "LocalizationKey") },
			{ RecipeSchema.Fieldingredients, new FieldBase(
				name: RecipeSchema.Fieldingredients,
				type: FieldType.String,
				isList: false,
				refTableName: null) },
			{ RecipeSchema.FieldisEventRecipe, new FieldBase(
				name: RecipeSchema.FieldisEventRecipe,
				type: FieldType.Bool,
				isList: false,
				refTableName: null) },
			{ RecipeSchema.FieldmapId, new FieldBase(
				name: RecipeSchema.FieldmapId,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Map") },
			{ RecipeSchema.Fieldproduct, new FieldBase(
				name: RecipeSchema.Fieldproduct,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Product") },
			{ RecipeSchema.Fieldscript, new FieldBase(
				name: RecipeSchema.Fieldscript,
				type: FieldType.String,
				isList: false,
				refTableName: null) },
			{ RecipeSchema.FielduncompletedText, new FieldBase(
				name: RecipeSchema.FielduncompletedText,
				type: FieldType.String,
				isList: false,
				refTableName: null) },
			{ RecipeSchema.FieldwinConditionText, new FieldBase(
				name: RecipeSchema.FieldwinConditionText,
				type: FieldType.String,
				isList: false,
				refTableName: null) },
		};

	}

	public Recipe GetByKey(string key) { return m_data[key] as Recipe; }

	/// <summary>
	/// Returns false both for an absent key and for a stored row that is not a Recipe.
	/// </summary>
	public Boolean TryGetByKey(string key, out Recipe row) {
		row = null;
		if (!m_data.ContainsKey(key)) return false;

		row = m_data[key] as Recipe;
		return (row != null);
	}

	public Dictionary <string, Recipe> GetRows()
	{
		return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as Recipe);
	}
}
}
