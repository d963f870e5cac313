/*
 * Entitas component that pairs a tile entity with a cell entity.
 */
using UnityEngine;
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class TileAttachComponent : IComponent {
        public GameEntity tileEntity;
        public GameEntity cellEntity;
    }
}
