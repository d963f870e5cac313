/*
 * Maps rows from gameDB.RecipeThumbnailConfigTable into RecipeThumbnailConfigData. Convert copies
 * the row id and builds nine thumbnail fields, each through ThumbnailData.CreateFromThumbnail.
 * GetById, GetValues and GetIds read the same table and return null when gameDB is not set.
 * AddExtraData adds nothing, so the converted record holds only what the row provides.
 * RecipeDataController attaches a clone of one of these records to each recipe.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalvaNex;
using TelleFen;

namespace Priravex.BSM {
  public class RecipeThumbnailConfigDataController : DataController<RecipeThumbnailConfigData, ZalvaNex.RecipeThumbnailConfig> {
    public RecipeThumbnailConfigDataController() {
    }

    public override RecipeThumbnailConfigData Convert(ZalvaNex.RecipeThumbnailConfig dbData) {
      RecipeThumbnailConfigData data = null;

      // Yields null when gameDB is not set or the row is null.
      if(gameDB != null && dbData != null) {
        data = new RecipeThumbnailConfigData();

        // Falls back to the new record's default id when the row's Name is empty.
        data.id = !string.IsNullOrEmpty(dbData.Name) ? (string)dbData.Name.Clone() : data.id;
        // Each thumbnail is built by ThumbnailData.CreateFromThumbnail from the matching row
        // column.
        data.rescueThumbnail = ThumbnailData.CreateFromThumbnail(dbData.rescueThumbnailVal);
        data.defaultThumbnail = ThumbnailData.CreateFromThumbnail(dbData.defaultThumbnailVal);
        data.fullPlateThumbnail = ThumbnailData.CreateFromThumbnail(dbData.fullPlateThumbnailVal);
        data.levelInfoThumbnail = ThumbnailData.CreateFromThumbnail(dbData.levelInfoThumbnailVal);
        data.emptyPlateThumbnail = ThumbnailData.CreateFromThumbnail(dbData.emptyPlateThumbnailVal);
        data.levelCompletedThumbnail = ThumbnailData.CreateFromThumbnail(dbData.levelCompleteThumbnailVal);
        data.coalThumbnail = ThumbnailData.CreateFromThumbnail(dbData.coalThumbnailVal);
        data.cleanThumbnail = ThumbnailData.CreateFromThumbnail(dbData.cleanThumbnailVal);
        data.sagaThumbnail = ThumbnailData.CreateFromThumbnail(dbData.sagaThumbnailVal);
      }

      return data;
    }

    public override ZalvaNex.RecipeThumbnailConfig GetById(string id) {
      ZalvaNex.RecipeThumbnailConfig recipeThumbnailConfig = null;

      if(gameDB != null) {
        gameDB.RecipeThumbnailConfigTable.TryGetByKey(id, out recipeThumbnailConfig);
      }

      return recipeThumbnailConfig;
    }

    public override List<RecipeThumbnailConfigData> GetValues() {
      return gameDB != null ? GetValues(gameDB.RecipeThumbnailConfigTable.GetRows()) : null;
    }

    public override List<string> GetIds() {
      return gameDB != null ? GetDBIds(gameDB.RecipeThumbnailConfigTable.GetRows()) : null;
    }

    /// <summary>
    /// No extra data is attached to thumbnail configs.
    /// </summary>
    protected override void AddExtraData(RecipeThumbnailConfigData data) {
    }
  }
}
