/*
 * Component requesting a tile by id for a shooter entity.
 */
using UnityEngine;
using Entitas;
using Priravex.Common.Data;

namespace TelleFen {
    [Game]
    public sealed class TileCreateByShooterComponent : IComponent {
        public string tileId;
        public GameEntity shooterEntity;
    }
}
