/*
 * Component pairing a tile entity with a FollowPathData path object.
 */
using Entitas;
using UnityEngine;

namespace TelleFen {
    [Game]
    public sealed class TileFollowPathComponent : IComponent {
        public GameEntity tileEntity;
        public FollowPathData path;
    }
}
