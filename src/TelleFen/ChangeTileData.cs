/*
 * Tile data for a change effect: an integer range, four timing values, an amplitude factor, and
 * the TileType and TileColor to change into. Clone creates a new instance and copies the shared
 * tile fields, cloning nested configs, shape and thumbnail only when they are not null. It then
 * copies the eight own fields, which are all value types or enums. The extension class casts a
 * TileData to this type, or yields null for any other subtype or a null input.
 */
using System;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    [Serializable]
    public class ChangeTileData : TileData {
        public int range;
        public float amplitudeFactor;
        public float switchTime;
        public float amplitudeReduction;
        public float delay;
        public float delayToStart;
        public TileType changeToType;
        public TileColor changeToColor;

        /// <summary>
        /// Defaults are range 1, amplitudeFactor 1 and switchTime 1; amplitudeReduction, delay and
        /// delayToStart are 0, and the target type and color are None.
        /// </summary>
        public ChangeTileData() {
            this.range = 1;
            this.amplitudeFactor = 1;
            this.switchTime = 1;
            this.amplitudeReduction = 0;
            this.delay = 0;
            this.delayToStart = 0;
            this.changeToType = TileType.None;
            this.changeToColor = TileColor.None;
        }

        public override object Clone() {
            var data = new ChangeTileData();
            // A null or empty id keeps whatever the TileData constructor assigned to the new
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

            // Every own field is a value type or enum, so plain assignment already gives the clone
            // independent values.
            data.range = this.range;
            data.amplitudeFactor = this.amplitudeFactor;
            data.switchTime = this.switchTime;
            data.amplitudeReduction = this.amplitudeReduction;
            data.delay = this.delay;
            data.delayToStart = this.delayToStart;
            data.changeToColor = this.changeToColor;
            data.changeToType = this.changeToType;

            return data;
        }

        public override string[] getItemIds() {
            return base.getItemIds();
        }
    }

    public static class ChangeTileDataExtension {
        public static ChangeTileData ToChangeTileData(this TileData data) {
            return data as ChangeTileData;
        }
    }
}
