/*
 * Models recipe pages, a table under the Place parent keyed by one column, whose nine known keys
 * are listed in RecipePageSchema. Each RecipePage row reads raw values through GetValue and
 * converts them with Convert.ChangeType. For each reference field, a KeyVal property returns the
 * stored key and a Val property resolves that key through the GameDB passed to the constructor.
 * recipeList is the one list field, and its accessors map each element first to a key and then to
 * a Recipe row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex {

public class RecipePage : RowBase
{
	/// <summary>
	/// Shared database handle that every Val getter resolves keys through, so it must be set before
	/// any of them is read.
	/// </summary>
	private GameDB m_gameDB;

	public RecipePage(string key, GameDB gameDB) : base(key)
	{
		m_gameDB = gameDB;
	}

	public string flagThumbnailKeyVal { 
		// Convert.ChangeType turns a null value into a null string, so an unset field gives a null
		// key and flagThumbnailVal returns null without a lookup.
		get { return (string)Convert.ChangeType(GetValue(RecipePageSchema.FieldflagThumbnail),typeof(string)); } 
	}

	public Thumbnail flagThumbnailVal { 
		get { return flagThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(flagThumbnailKeyVal) : null; } 
	}

	public string nameKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipePageSchema.Fieldname),typeof(string)); } 
	}

	public LocalizationKey nameVal { 
		get { return nameKeyVal != null ? m_gameDB.LocalizationKeyTable.GetByKey(nameKeyVal) : null; } 
	}

	public System.Collections.Generic.List<string> recipeListKeyVal { 
		// The stored value must be a List<object>: for any other type the as cast yields null, and
		// Select on null throws ArgumentNullException. Null elements stay null after conversion.
		get { return (GetValue(RecipePageSchema.FieldrecipeList) as System.Collections.Generic.List<object>).Select (objVal => (string)Convert.ChangeType(objVal, typeof (string))).ToList(); } 
	}

	public System.Collections.Generic.List<Recipe> recipeListVal { 
		// Null keys become null entries rather than being skipped, so the result keeps the length
		// and order of recipeListKeyVal. Each read rebuilds both lists.
		get { return recipeListKeyVal.Select (key => key != null ? m_gameDB.RecipeTable.GetByKey(key) : null).ToList(); } 
	}

	public string stampThumbnailKeyVal { 
		get { return (string)Convert.ChangeType(GetValue(RecipePageSchema.FieldstampThumbnail),typeof(string)); } 
	}

	public Thumbnail stampThumbnailVal { 
		get { return stampThumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(stampThumbnailKeyVal) : null; } 
	}
}

public static class RecipePageSchema
{
	public static string TableName = "RecipePage";

	public static string KeyPlaceChina = "PlaceChina";

	public static string KeyPlaceDefault = "PlaceDefault";

	public static string KeyPlaceMejico = "PlaceMejico";

	public static string KeyPlaceParis = "PlaceParis";

	public static string KeyPlaceRome = "PlaceRome";

	public static string KeyPlaceSpain = "PlaceSpain";

	public static string KeyPlaceTokyo = "PlaceTokyo";

	public static string KeyPlaceUK = "PlaceUK";

	public static string KeyPlaceUSA = "PlaceUSA";

	public static string FieldflagThumbnail = "flagThumbnail";

	public static string Fieldname = "name";

	public static string FieldrecipeList = "recipeList";

	public static string FieldstampThumbnail = "stampThumbnail";
}

public class RecipePageTable : TableBase
{
	public RecipePageTable (Func<string, RowBase> rowFactory) : base (
		name: RecipePageSchema.TableName,
		keyType: KeyType.SingleColumn,
		parent: "Place",
		rowFactory: rowFactory)
	{

		m_fields = new Dictionary<string,FieldBase> {
			{ RecipePageSchema.FieldflagThumbnail, new FieldBase(
				name: RecipePageSchema.FieldflagThumbnail,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Thumbnail") },
			{ RecipePageSchema.Fieldname, new FieldBase(
				name: RecipePageSchema.Fieldname,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "LocalizationKey") },
			{ RecipePageSchema.FieldrecipeList, new FieldBase(
				name: RecipePageSchema.FieldrecipeList,
				type: FieldType.TableRef,
				isList: true,
				refTableName: "Recipe") },
			{ RecipePageSchema.FieldstampThumbnail, new FieldBase(
				name: RecipePageSchema.FieldstampThumbnail,
				type: FieldType.TableRef,
				isList: false,
				refTableName: "Thumbnail") },
		};

	}

	public RecipePage GetByKey(string key) { return m_data[key] as RecipePage; }

	public Boolean TryGetByKey(string key, out RecipePage row) {
		row = null;
		if (!m_data.ContainsKey(key)) return false;

		row = m_data[key] as RecipePage;
		return (row != null);
	}

	public Dictionary <string, RecipePage> GetRows()
	{
		return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as RecipePage);
	}
}
}
