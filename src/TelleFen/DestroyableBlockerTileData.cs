/*
 * Destroyable blocker tile data holding only the inherited DBData id; Clone copies that id
 * reference into a new instance.
 */
using System;
using Priravex.Common.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace TelleFen {
    [Serializable]
    public class DestroyableBlockerTileData : DBData, ICloneable {

        public DestroyableBlockerTileData() {
        }

        public object Clone() {
            return new DestroyableBlockerTileData {
                id = this.id,
            };
        }
    }
}
