/*
 * Tile data that adds a float range, a delay and an integer damage to the shared tile fields.
 * Clone assigns the same set of fields as the other tile types, only in a different order. Each
 * assignment reads only the source, so the order does not change the result. Nested objects that
 * are not null are cloned and value fields copied. The extension class casts TileData to this type
 * or gives null.
 */
using System;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    [Serializable]
    public class DestroyLineTileData : TileData {
        public float range;
        public float delay;
        public int damage;

        /// <summary>
        /// All three own fields start at 0, so an instance whose damage is never set deals 0
        /// damage.
        /// </summary>
        public DestroyLineTileData() {
            this.range = 0;
            this.delay = 0f;
            this.damage = 0;
        }

        public override object Clone() {
            var data = new DestroyLineTileData();
            data.color = this.color;
            data.matchConfig = this.matchConfig != null ? (TileMatchConfigData)this.matchConfig.Clone() : null;
            data.velocityModifier = this.velocityModifier;
            data.shape = this.shape != null ? (ShapeData)this.shape.Clone() : null;
            data.soundConfig = this.soundConfig != null ? (TileSoundConfigData)this.soundConfig.Clone() : null;
            data.damageConfig = this.damageConfig != null ? (TileDamageConfigData)this.damageConfig.Clone() : null;
            data.effectConfig = this.effectConfig != null ? (TileEffectConfigData)this.effectConfig.Clone() : null;
            data.isDetachable = this.isDetachable;
            data.isDetachableByIsland = this.isDetachableByIsland;
            data.score = this.score;
            data.scoreConfig = this.scoreConfig != null ? (TileScoreConfigData)this.scoreConfig.Clone() : null;
            data.health = this.health;
            // A null or empty id or resourcePath keeps the constructor's value instead of copying.
            data.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : data.id;
            data.resourcePath = !string.IsNullOrEmpty(this.resourcePath) ? (string)this.resourcePath.Clone() : data.resourcePath;
            data.thumbnail = this.thumbnail != null ? (ThumbnailData)this.thumbnail.Clone() : null;
            data.type = this.type;
            data.range = this.range;
            data.delay = this.delay;
            data.damage = this.damage;

            return data;
        }

        public override string[] getItemIds() {
            // Returns the base item id list unchanged.
            return base.getItemIds();
        }
    }

    public static class DestroyLineTileDataExtension {
        public static DestroyLineTileData ToDestroyLineTileData(this TileData data) {
            return data as DestroyLineTileData;
        }
    }
}
