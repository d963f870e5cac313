/*
 * Game-context component holding a tile entity; it raises an Any-target generated event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen 
{
    [Game, Event(EventTarget.Any)]
    public sealed class ShooterChangeTileComponent : IComponent
    {
        public GameEntity tile;
    }
}
