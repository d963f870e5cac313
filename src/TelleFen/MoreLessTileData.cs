/*
 * Tile data that adds an integer amount, a sign flag and four trigger names to the shared tile
 * fields. Clone creates a new instance and copies the shared fields, cloning nested objects that
 * are not null. It then copies amount and isPositive. Each trigger name is copied, and a null or
 * empty name becomes string.Empty, so a clone never holds a null trigger. The extension class
 * casts TileData to this type or returns null.
 */
using System;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    [Serializable]
    public class MoreLessTileData : TileData {
        public int amount;
        public bool isPositive;
        public string startLessTrigger;
        public string startMoreTrigger;
        public string goToLessTrigger;
        public string goToMoreTrigger;

        /// <summary>
        /// Defaults are amount 0, isPositive true and four empty trigger names.
        /// </summary>
        public MoreLessTileData() {
            amount = 0;
            isPositive = true;
            startLessTrigger = string.Empty;
            startMoreTrigger = string.Empty;
            goToLessTrigger = string.Empty;
            goToMoreTrigger = string.Empty;
        }
        public override object Clone() {
            var data = new MoreLessTileData();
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
            data.amount = this.amount;
            data.isPositive = this.isPositive;
            // Each trigger is normalised the same way, so a source with a null trigger, for
            // example after deserialization, still yields string.Empty in the copy.
            data.startLessTrigger = !string.IsNullOrEmpty(this.startLessTrigger) ? (string)this.startLessTrigger.Clone() : string.Empty;
            data.startMoreTrigger = !string.IsNullOrEmpty(this.startMoreTrigger) ? (string)this.startMoreTrigger.Clone() : string.Empty;
            data.goToLessTrigger = !string.IsNullOrEmpty(this.goToLessTrigger) ? (string)this.goToLessTrigger.Clone() : string.Empty;
            data.goToMoreTrigger = !string.IsNullOrEmpty(this.goToMoreTrigger) ? (string)this.goToMoreTrigger.Clone() : string.Empty;

            return data;
        }

    }

    public static class MoreLessTileDataExtension {
        public static MoreLessTileData ToMoreLessTileData(this TileData data) {
            return data as MoreLessTileData;
        }
    }
}
