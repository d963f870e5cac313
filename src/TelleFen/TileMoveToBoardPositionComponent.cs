/*
 * Move request for a tile to a board position, with a direction vector and a float offset.
 */
using UnityEngine;
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class TileMoveToBoardPositionComponent : IComponent {
        public GameEntity tile;
        public Vector3 position;
        public Vector3 direction;
        public float offset;
    }
}
