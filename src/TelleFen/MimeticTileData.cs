using System;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    /// <summary>
    /// matchDelay defaults to 1.
    /// </summary>
    [Serializable]
    public class MimeticTileData : TileData {
        public float matchDelay;

        public MimeticTileData() {
            this.matchDelay = 1f;
        }

        /// <summary>
        /// shape, soundConfig, damageConfig and velocityModifier are not copied; the clone keeps
        /// its defaults for them.
        /// </summary>
        public override object Clone() {
            var data = new MimeticTileData();
            data.color = this.color;
            // matchConfig is shared with the source, not cloned.
            data.matchConfig = this.matchConfig;
            data.health = this.health;
            data.id = !string.IsNullOrEmpty(this.id) ? (string)this.id.Clone() : data.id;
            data.resourcePath = !string.IsNullOrEmpty(this.resourcePath) ? (string)this.resourcePath.Clone() : data.resourcePath;
            data.thumbnail = this.thumbnail != null ? (ThumbnailData)this.thumbnail.Clone() : null;
            data.type = this.type;
            data.matchDelay = this.matchDelay;
            data.effectConfig = this.effectConfig != null ? (TileEffectConfigData)this.effectConfig.Clone() : null;
            data.isDetachable = this.isDetachable;

            return data;
        }

        public override string[] getItemIds() {
            return base.getItemIds();
        }
    }

    public static class MimeticTileDataExtension {
        public static MimeticTileData ToMimeticTileData(this TileData data) {
            return data as MimeticTileData;
        }
    }
}
