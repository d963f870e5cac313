/*
 * Blocker tile data holding only the id inherited from DBData; Clone copies that id reference into
 * a new instance.
 */
using System;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    [Serializable]
    public class BlockerTileData : DBData, ICloneable {

        public BlockerTileData() {
        }

        public object Clone() {
            return new BlockerTileData {
                id = this.id,
            };
        }
    }
}
