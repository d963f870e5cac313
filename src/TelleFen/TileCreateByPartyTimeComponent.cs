/*
 * Component requesting a tile by id at a world position after a float delay.
 */
using UnityEngine;
using Entitas;
using Priravex.Common.Data;

namespace TelleFen {
    [Game]
    public sealed class TileCreateByPartyTimeComponent : IComponent {
        public string tileId;
        public Vector3 position;
        public float delay;
    }
}
