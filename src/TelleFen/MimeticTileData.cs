/*
 * Tile data that adds a float matchDelay to the shared tile fields. Clone makes a new instance,
 * copies the value fields and clones nested thumbnail, shape and config objects only when they are
 * not null. An id or resourcePath that is null or empty keeps the constructor's value. The
 * extension class gives a typed view of a TileData, returning null when the instance is another
 * subtype.
 */
using System;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    [Serializable]
    public class MimeticTileData : TileData {
        public float matchDelay;

        public MimeticTileData() {
            // matchDelay defaults to 1, not 0, for instances that never set it.
            this.matchDelay = 1f;
        }

        public override object Clone() {
            var data = new MimeticTileData();
            data.color = this.color;
            data.matchConfig = this.matchConfig != null ? (TileMatchConfigData)this.matchConfig.Clone() : null;
            data.velocityModifier = this.velocityModifier;
            data.shape = this.shape != null ? (ShapeData)this.shape.Clone() : null;
            data.soundConfig = this.soundConfig != null ? (TileSoundConfigData)this.soundConfig.Clone() : null;
            data.damageConfig = this.damageConfig != null ? (TileDamageConfigData)this.damageConfig.Clone() : null;
            data.health = this.health;
            data.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : data.id;
            data.resourcePath = !string.IsNullOrEmpty(this.resourcePath) ? (string)this.resourcePath.Clone() : data.resourcePath;
            data.thumbnail = this.thumbnail != null ? (ThumbnailData)this.thumbnail.Clone() : null;
            data.type = this.type;
            data.matchDelay = this.matchDelay;
            data.effectConfig = this.effectConfig != null ? (TileEffectConfigData)this.effectConfig.Clone() : null;
            data.isDetachable = this.isDetachable;
            data.isDetachableByIsland = this.isDetachableByIsland;
            data.score = this.score;
            data.scoreConfig = this.scoreConfig != null ? (TileScoreConfigData)this.scoreConfig.Clone() : null;

            return data;
        }

        public override string[] getItemIds() {
            // Returns the base item id list unchanged.
            return base.getItemIds();
        }
    }

    public static class MimeticTileDataExtension {
        public static MimeticTileData ToMimeticTileData(this TileData data) {
            return data as MimeticTileData;
        }
    }
}
