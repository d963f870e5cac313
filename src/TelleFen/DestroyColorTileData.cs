/*
 * Tile data that adds a delay, a delay offset, an integer damage and a special effect id to the
 * shared tile fields. Clone makes a new instance, copies the value fields and clones each nested
 * object that is not null. It then copies the own fields, turning a missing effect id into
 * string.Empty. The extension class casts TileData to this type, returning null when the instance
 * is of another type.
 */
using System;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    [Serializable]
    public class DestroyColorTileData : TileData {
        public float delay;
        public int damage;
        public float delayOffset;
        public string specialEffectId;

        /// <summary>
        /// Defaults are delay 0, damage 1, delayOffset 0 and an empty effect id.
        /// </summary>
        public DestroyColorTileData() {
            this.delay = 0f;
            this.damage = 1;
            this.delayOffset = 0f;
            this.specialEffectId = string.Empty;
        }

        public override object Clone() {
            var data = new DestroyColorTileData();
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

            data.delay = this.delay;
            data.damage = this.damage;
            data.delayOffset = this.delayOffset;
            // A null or empty source id leaves the constructor's string.Empty, so a cloned effect
            // id is never null.
            data.specialEffectId = !string.IsNullOrEmpty(this.specialEffectId) ? (string)this.specialEffectId.Clone() : data.specialEffectId;
            return data;
        }

        public override string[] getItemIds() {
            // Delegates straight to TileData, so the item id list is the same as the base type's.
            return base.getItemIds();
        }
    }


    public static class DestroyColorTileDataExtension {
        public static DestroyColorTileData ToDestroyColorTileData(this TileData data) {
            return data as DestroyColorTileData;
        }
    }
}
