/*
 * Match request naming the tile, the source entity, the source tile id and position, damage, delay
 * and two flags. Unset fields stay at null, 0 or false.
 */
using UnityEngine;
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class TileMatchComponent : IComponent {
        public GameEntity tile;
        public GameEntity source;
        public int damage;
        public float delay;
        public bool removeDetachable;
        public string sourceTileId;
        public Vector3 sourcePosition;
        public bool appplyDelayByDistance;
    }
}
