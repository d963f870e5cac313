/*
 * Maps rows from gameDB.RecipeTileCollectorConfigTable into RecipeTileCollectorConfigData. Each
 * row links a recipe id to a tile collector id and type, a win condition id with its thumbnail,
 * and a tile rescue id. Lookup methods read that table and return null when gameDB is not set.
 * AddExtraData adds nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalvaNex;
using TelleFen;

namespace Priravex.BSM {
  public class RecipeTileCollectorConfigDataController : DataController<RecipeTileCollectorConfigData, ZalvaNex.RecipeTileCollectorConfig> {
    public RecipeTileCollectorConfigDataController() { }

    public override RecipeTileCollectorConfigData Convert(ZalvaNex.RecipeTileCollectorConfig dbData) {
      RecipeTileCollectorConfigData recipeTileCollectorConfigData = null;

      // Yields null when gameDB is not set or the row is null.
      if(gameDB != null && dbData != null) {
        recipeTileCollectorConfigData = new RecipeTileCollectorConfigData();

        // The id falls back to whatever the new record holds by default. The other id fields below
        // fall back explicitly to string.Empty.
        recipeTileCollectorConfigData.id = !string.IsNullOrEmpty(dbData.Name) ? (string)dbData.Name.Clone() : recipeTileCollectorConfigData.id;
        recipeTileCollectorConfigData.winConditionId = !string.IsNullOrEmpty(dbData.winConditionIdKeyVal) ? (string)dbData.winConditionIdKeyVal.Clone() : string.Empty;
        recipeTileCollectorConfigData.recipeId = !string.IsNullOrEmpty(dbData.recipeIdKeyVal) ? (string)dbData.recipeIdKeyVal.Clone() : string.Empty;
        recipeTileCollectorConfigData.tileCollectorId = !string.IsNullOrEmpty(dbData.tileCollectorIdKeyVal) ? (string)dbData.tileCollectorIdKeyVal.Clone() : string.Empty;
        // The collector type is copied as is.
        recipeTileCollectorConfigData.tileCollectorType = dbData.tileCollectorTypeVal;
        // The win condition thumbnail is built by ThumbnailData.CreateFromThumbnail from the row
        // column.
        recipeTileCollectorConfigData.winConditionThumbnail = ThumbnailData.CreateFromThumbnail(dbData.winConditionThumbnailVal);
        recipeTileCollectorConfigData.tileRescueId = !string.IsNullOrEmpty(dbData.tileRescueIdKeyVal) ? (string)dbData.tileRescueIdKeyVal.Clone() : string.Empty;
      }

      return recipeTileCollectorConfigData;
    }

    public override ZalvaNex.RecipeTileCollectorConfig GetById(string id) {
      ZalvaNex.RecipeTileCollectorConfig recipeTileCollectorConfig = null;

      if(gameDB != null) {
        gameDB.RecipeTileCollectorConfigTable.TryGetByKey(id, out recipeTileCollectorConfig);
      }

      return recipeTileCollectorConfig;
    }

    public override List<RecipeTileCollectorConfigData> GetValues() {
      return gameDB != null ? GetValues(gameDB.RecipeTileCollectorConfigTable.GetRows()) : null;
    }

    public override List<string> GetIds() {
      return gameDB != null ? GetDBIds(gameDB.RecipeTileCollectorConfigTable.GetRows()) : null;
    }

    protected override void AddExtraData(RecipeTileCollectorConfigData data) {
    }
  }
}
