/*
 * Game-context component holding a list of entities as inventory; it raises a self-targeted
 * generated event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;
using System.Collections.Generic;

namespace TelleFen 
{
    [Game, Event(EventTarget.Self)]
    public sealed class ShooterInventoryComponent : IComponent
    {
        public List<GameEntity> inventory;
    }
}
