/*
 * Component holding one entity reference for the detach step.
 */
using UnityEngine;
using Entitas;
using Priravex.Common.Data;

namespace TelleFen {
    [Game]
    public sealed class TileDetachComponent : IComponent {
        public GameEntity entity;
    }
}
