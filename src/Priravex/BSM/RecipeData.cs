/*
 * Defines a serializable recipe record that a controller fills from a database row and a deep-copy
 * clone of it. The constructor sets every string field to empty, the tile collector list to a new
 * empty list and the thumbnail config to null. Clone starts from a fresh instance, so an unset
 * source field falls back to those defaults. getItemIds ignores the instance's data and returns
 * the recipe id list from EditorHelper.
 */
using UnityEngine;
using System.Collections.Generic;
using Priravex.Common.Data;
using TelleFen;

namespace Priravex.BSM {
  [System.Serializable]
  public class RecipeData : DBData, System.ICloneable, IEnumeration {
    public string name;

    public string script;

    public string ingredients;

    public string winConditionText;

    public string uncompletedText;

    public string mapId;

    public RecipeThumbnailConfigData thumbnailConfigData;

    public List<RecipeTileCollectorConfigData> tileCollectorConfigDataList;

    public string productId;

    public bool isEventRecipe;

    /// <summary>
    /// Strings start empty rather than null, so code reading a fresh or cloned record never sees a
    /// null string field.
    /// </summary>
    public RecipeData() {
      this.id = string.Empty;
      this.name = string.Empty;
      this.script = string.Empty;
      this.ingredients = string.Empty;
      this.winConditionText = string.Empty;
      this.uncompletedText = string.Empty;
      this.mapId = string.Empty;
      this.thumbnailConfigData = null;
      this.tileCollectorConfigDataList = new List<RecipeTileCollectorConfigData>();
      this.productId = string.Empty;
      this.isEventRecipe = false;
    }

    public virtual object Clone() {
      RecipeData result = new RecipeData();

      // A null or empty source string keeps the new instance's empty default, so a null field in
      // the source becomes an empty string in the copy.
      result.id = !string.IsNullOrEmpty(id) ? (string)id.Clone() : result.id;
      result.name = !string.IsNullOrEmpty(name) ? (string)name.Clone() : result.name;
      result.script = !string.IsNullOrEmpty(script) ? (string)script.Clone() : result.script;
      result.ingredients = !string.IsNullOrEmpty(ingredients) ? (string)ingredients.Clone() : result.ingredients;
      result.winConditionText = !string.IsNullOrEmpty(winConditionText) ? (string)winConditionText.Clone() : result.winConditionText;
      result.uncompletedText = !string.IsNullOrEmpty(uncompletedText) ? (string)uncompletedText.Clone() : result.uncompletedText;
      result.mapId = !string.IsNullOrEmpty(mapId) ? (string)mapId.Clone() : result.mapId;
      // The thumbnail config is cloned through its own Clone, so the copy does not share that
      // object; a null source stays null.
      result.thumbnailConfigData = thumbnailConfigData != null ? (RecipeThumbnailConfigData)thumbnailConfigData.Clone() : null;
      // The copy always gets its own list; null entries are dropped, so a source list [a, null, b]
      // yields a two-entry list.
      result.tileCollectorConfigDataList = new List<RecipeTileCollectorConfigData>();
      if(tileCollectorConfigDataList != null && tileCollectorConfigDataList.Count > 0) {
        foreach(RecipeTileCollectorConfigData tileCollectorConfigData in tileCollectorConfigDataList) {
          if(tileCollectorConfigData != null) {
            result.tileCollectorConfigDataList.Add((RecipeTileCollectorConfigData)tileCollectorConfigData.Clone());
          }
        }
      }
      result.productId = !string.IsNullOrEmpty(productId) ? (string)productId.Clone() : result.productId;
      result.isEventRecipe = isEventRecipe;

      return result;
    }

    /// <summary>
    /// Returns the same recipe id list for every instance, read from EditorHelper.getRecipeIds.
    /// </summary>
    public virtual string[] getItemIds() {
      return BSM.Editor.EditorHelper.getRecipeIds();
    }
  }
}
