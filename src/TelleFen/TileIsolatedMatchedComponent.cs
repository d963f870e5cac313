/*
 * Component for an isolated match: tile entity, source tile id and position, damage and delay.
 */
using UnityEngine;
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class TileIsolatedMatchedComponent : IComponent {
        public GameEntity tileEntity;
        public string soureTileId;
        public Vector3 sourcePosition;
        public int damage;
        public float delay;
    }
}
