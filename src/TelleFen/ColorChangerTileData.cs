/*
 * Plain data holding a list of tile ids whose color may change and the color to change them to.
 * Clone builds a new list, so adding to or removing from one copy's list leaves the other's alone.
 */
using System;
using System.Collections.Generic;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {

    [Serializable]
    public class ColorChangerTileData : DBData, ICloneable {
        /// <summary>
        /// Starts as an empty list; Clone also turns a null source list into an empty one.
        /// </summary>
        public List<string> validTilesToChangeColor;
        public TileColor changeToColor;

        public ColorChangerTileData() {
            this.validTilesToChangeColor = new List<string>();
            this.changeToColor = TileColor.None;
        }

        public object Clone() {
            var data = new ColorChangerTileData();
            data.id = this.id;
            data.validTilesToChangeColor = new List<string>();
            // The null check lets Clone accept a list cleared to null, for example by
            // deserialization.
            if (this.validTilesToChangeColor != null && this.validTilesToChangeColor.Count > 0) {
                data.validTilesToChangeColor.AddRange(this.validTilesToChangeColor);
            }
            data.changeToColor = this.changeToColor;
            return data;
        }



    }
}
