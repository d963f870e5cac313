/*
 * Tile data for a directional effect: delay, damage, a flag for changing direction, a starting
 * direction and a list of further directions. Clone copies the shared tile fields, cloning nested
 * objects that are not null. The starting direction gets its own copy through DirectionData.Clone.
 * The direction list is new, but it holds the same DirectionData objects as the source. The
 * extension class casts TileData to this type, or returns null.
 */
using System;
using System.Collections.Generic;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {

    [Serializable]
    public class DestroyDirectionalLineTileData : TileData {
        public float delay;
        public int damage;
        public bool changeDirection;
        public DirectionData initialDirection;
        public List<DirectionData> directions;

        /// <summary>
        /// Defaults are delay 0, damage 1 and changeDirection false. The starting direction is a
        /// new DirectionData with zero vector and angle, and the direction list is empty.
        /// </summary>
        public DestroyDirectionalLineTileData() {
            this.delay = 0f;
            this.damage = 1;
            this.changeDirection = false;
            this.initialDirection = new DirectionData();
            this.directions = new List<DirectionData>();
        }

        public override object Clone() {
            var data = new DestroyDirectionalLineTileData();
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
            data.changeDirection = this.changeDirection;
            // A null initialDirection stays null in the clone rather than being replaced by a
            // default DirectionData.
            data.initialDirection = this.initialDirection != null ? (DirectionData)this.initialDirection.Clone() : null;
            // Elements are shared, not cloned. A change to a DirectionData field shows in both
            // copies, but adding or removing elements affects only one list. A null or empty
            // source gives an empty list.
            data.directions = new List<DirectionData>();
            if (this.directions != null && this.directions.Count > 0) {
                data.directions.AddRange(this.directions);
            }
            return data;
        }

        public override string[] getItemIds() {
            return base.getItemIds();
        }
    }


    public static class DestroyDirectionalLineTileDataExtension {
        public static DestroyDirectionalLineTileData ToDestroyDirectionalLineTileData(this TileData data) {
            return data as DestroyDirectionalLineTileData;
        }
    }
}
