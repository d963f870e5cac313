/*
 * Game-context component holding start and end 2D positions, a tile color and a target entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [Game]
    public class SegmentComponent : IComponent
    {
        public Vector2 initialPosition;
        public Vector2 finalPosition;
        public TileColor color;
        public GameEntity target;
    }
}
