/*
 * Game-context component holding a 3D position and a target entity; it raises an Any-target
 * generated event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen 
{
    [Game, Event(EventTarget.Any)]
    public sealed class ShooterShootComponent : IComponent
    {
        public Vector3 position;
        public GameEntity target;
    }
}
