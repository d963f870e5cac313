/*
 * Game-context component pairing a shooter entity with a tile entity.
 */
using Entitas;
using UnityEngine;

namespace TelleFen 
{
    [Game]
    public sealed class ShooterAddTileComponent : IComponent
    {
        public GameEntity shooterEntity;
        public GameEntity tile;
    }
}
