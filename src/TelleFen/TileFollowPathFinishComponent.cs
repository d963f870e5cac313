/*
 * Component holding the tile entity whose path has finished.
 */
using Entitas;
using UnityEngine;

namespace TelleFen {
    [Game]
    public sealed class TileFollowPathFinishComponent : IComponent {
        public GameEntity tileEntity;
    }
}
