/*
 * Tile data that adds a float range, a delay and an integer damage to the shared tile fields.
 * Clone creates a new instance and copies the shared fields, cloning thumbnail, shape and config
 * objects only when they are not null. It then copies the three own value fields. The extension
 * class casts any TileData to this type, yielding null when the instance is of another type or
 * null.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    [Serializable]
    public class DestroyVerticalLineTileData : TileData {
        public float range;
        public float delay;
        public int damage;

        public DestroyVerticalLineTileData() {
            // Defaults are range 0, delay 0 and damage 1.
            this.range = 0f;
            this.delay = 0f;
            this.damage = 1;
        }

        public override object Clone() {
            var data = new DestroyVerticalLineTileData();
            // A null or empty id or path keeps the value the base constructor set on the new
            // instance.
            data.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : data.id;
            data.resourcePath = !string.IsNullOrEmpty(this.resourcePath) ? (string)this.resourcePath.Clone() : data.resourcePath;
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

    public static class DestroyVerticalLineTileDataExtension {
        public static DestroyVerticalLineTileData ToDestroyVerticalLineTileData(this TileData data) {
            return data as DestroyVerticalLineTileData;
        }
    }

}
