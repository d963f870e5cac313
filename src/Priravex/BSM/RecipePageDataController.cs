/*
 * Maps recipe page rows from gameDB.RecipePageTable into RecipePageData: id, name, two thumbnails
 * built by ThumbnailData.CreateFromThumbnail, and the page's list of recipe ids. Lookups return
 * null when gameDB is not set. AddExtraData adds nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalvaNex;
using TelleFen;

namespace Priravex.BSM {
  public class RecipePageDataController : DataController<RecipePageData, ZalvaNex.RecipePage> {
    public RecipePageDataController() {
    }

    public override RecipePageData Convert(ZalvaNex.RecipePage dbData) {
      RecipePageData data = null;

      // Yields null when gameDB is not set or the row is null.
      if(gameDB != null && dbData != null) {
        data = new RecipePageData();

        data.id = !string.IsNullOrEmpty(dbData.Name) ? (string)dbData.Name.Clone() : data.id;
        data.name = !string.IsNullOrEmpty(dbData.nameKeyVal) ? (string)dbData.nameKeyVal.Clone() : data.name;
        data.stampThumbnail = ThumbnailData.CreateFromThumbnail(dbData.stampThumbnailVal);
        data.flagThumbnail = ThumbnailData.CreateFromThumbnail(dbData.flagThumbnailVal);

        // Always creates a new list and copies the row's ids into it, so the page never has a null
        // list and does not share the row's list.
        data.recipes = new List<string>();
        List<string> recipes = dbData.recipeListKeyVal;
        if(recipes != null && recipes.Count > 0) {
          data.recipes.AddRange(recipes);
        }
      }

      return data;
    }

    public override ZalvaNex.RecipePage GetById(string id) {
      ZalvaNex.RecipePage recipesPage = null;

      if(gameDB != null) {
        gameDB.RecipePageTable.TryGetByKey(id, out recipesPage);
      }

      return recipesPage;
    }

    public override List<RecipePageData> GetValues() {
      return gameDB != null ? GetValues(gameDB.RecipePageTable.GetRows()) : null;
    }

    public override List<string> GetIds() {
      return gameDB != null ? GetDBIds(gameDB.RecipePageTable.GetRows()) : null;
    }

    protected override void AddExtraData(RecipePageData data) {
    }
  }
}
