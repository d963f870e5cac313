/*
 * Maps recipe rows from gameDB.RecipeTable into RecipeData. Convert copies the scalar columns, and
 * AddExtraData attaches the thumbnail config and the tile collector list that DataManager holds
 * for the recipe's id. Every method checks gameDB first and yields null when it is not set.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalvaNex;
using TelleFen;

namespace Priravex.BSM {
  public class RecipeDataController : DataController<RecipeData, Recipe> {
    public RecipeDataController() {
    }

    public override RecipeData Convert(Recipe dbData) {
      RecipeData data = null;

      // Returns null when gameDB is not set or the row is null.
      if(gameDB != null && dbData != null) {
        data = new RecipeData();

        // The record id comes from the row's Name; an empty Name leaves the constructor's empty
        // id.
        data.id = !string.IsNullOrEmpty(dbData.Name) ? (string)dbData.Name.Clone() : data.id;
        data.name = !string.IsNullOrEmpty(dbData.gameNameKeyVal) ? (string)dbData.gameNameKeyVal.Clone() : data.name;
        data.script = !string.IsNullOrEmpty(dbData.scriptVal) ? (string)dbData.scriptVal.Clone() : data.script;
        data.ingredients = !string.IsNullOrEmpty(dbData.ingredientsVal) ? (string)dbData.ingredientsVal.Clone() : data.ingredients;
        data.winConditionText = !string.IsNullOrEmpty(dbData.winConditionTextVal) ? (string)dbData.winConditionTextVal.Clone() : data.winConditionText;
        data.uncompletedText = !string.IsNullOrEmpty(dbData.uncompletedTextVal) ? (string)dbData.uncompletedTextVal.Clone() : data.uncompletedText;
        data.mapId = !string.IsNullOrEmpty(dbData.mapIdKeyVal) ? (string)dbData.mapIdKeyVal.Clone() : data.mapId;
        data.productId = !string.IsNullOrEmpty(dbData.productKeyVal) ? (string)dbData.productKeyVal.Clone() : data.productId;
        // Thumbnail and tile collector data are not set here; AddExtraData supplies them by recipe
        // id.
        data.isEventRecipe = dbData.isEventRecipeVal;
      }

      return data;
    }

    public override ZalvaNex.Recipe GetById(string id) {
      ZalvaNex.Recipe recipe = null;

      if(gameDB != null) {
        // The TryGetByKey result is not checked; the method returns whatever the out parameter
        // receives, or null when gameDB is not set.
        gameDB.RecipeTable.TryGetByKey(id, out recipe);
      }

      return recipe;
    }

    public override List<RecipeData> GetValues() {
      // Returns null, not an empty list, when gameDB is not set.
      return gameDB != null ? GetValues(gameDB.RecipeTable.GetRows()) : null;
    }

    public override List<string> GetIds() {
      return gameDB != null ? GetDBIds(gameDB.RecipeTable.GetRows()) : null;
    }

    protected override void AddExtraData(RecipeData data) {
      if(data != null) {
        // Clones the thumbnail config so the recipe does not hold the instance DataManager
        // returned.
        RecipeThumbnailConfigData thumbnailConfigData = DataManager.instance.GetRecipeThumbnailConfigData(data.id);
        data.thumbnailConfigData = thumbnailConfigData != null ? (RecipeThumbnailConfigData)thumbnailConfigData.Clone() : null;

        // The list is stored exactly as DataManager returns it, without the per-item Clone used
        // for the thumbnail.
        data.tileCollectorConfigDataList = DataManager.instance.GetRecipeTileCollectorsConfigData(data.id);
      }
    }
  }
}
