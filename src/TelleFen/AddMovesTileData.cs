/*
 * Tile data that adds an integer amount to the shared tile fields, plus a typed cast helper. Clone
 * starts from a new instance and copies every shared tile field. Each nested config, thumbnail and
 * shape object that is not null gets its own copy through its Clone method. The amount value is
 * then copied as is.
 */
using System;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    [Serializable]
    public class AddMovesTileData : TileData {
        public int amount;

        public AddMovesTileData() {
            this.amount = 0;
        }

        public override object Clone() {
            var data = new AddMovesTileData();
            // String.Clone returns the same instance, and strings are immutable, so sharing it
            // needs no copy. A null or empty id keeps the value the TileData constructor set.
            data.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : data.id;
            // Unlike id, a null or empty resourcePath becomes string.Empty rather than the
            // constructor's value.
            data.resourcePath = !string.IsNullOrEmpty(this.resourcePath) ? (string)this.resourcePath.Clone() : string.Empty;
            data.thumbnail = this.thumbnail != null ? (ThumbnailData)this.thumbnail.Clone() : null;
            data.type = this.type;
            data.color = this.color;
            data.health = this.health;
            data.velocityModifier = this.velocityModifier;
            data.matchConfig = this.matchConfig != null ? (TileMatchConfigData)this.matchConfig.Clone() : null;
            data.shape = this.shape != null ? (ShapeData)this.shape.Clone() : null;
            data.effectConfig = this.effectConfig != null ? (TileEffectConfigData)this.effectConfig.Clone() : null;
            data.soundConfig = this.soundConfig != null ? (TileSoundConfigData)this.soundConfig.Clone() : null;
            data.damageConfig = this.damageConfig != null ? (TileDamageConfigData)this.damageConfig.Clone() : null;
            data.isDetachable = this.isDetachable;
            data.isDetachableByIsland = this.isDetachableByIsland;
            data.score = this.score;
            data.scoreConfig = this.scoreConfig != null ? (TileScoreConfigData)this.scoreConfig.Clone() : null;
            data.amount = this.amount;

            return data;
        }

    }

    public static class AddMovesTileDataExtension {
        public static AddMovesTileData ToAddMovesTileData(this TileData data) {
            // The as-cast yields null when data is null or is another TileData subtype, so check
            // the result before use.
            return data as AddMovesTileData;
        }
    }
}
