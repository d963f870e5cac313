/*
 * Empty flag component with generated self events on both add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen 
{
    [Game, Event(EventTarget.Self), Event(EventTarget.Self, EventType.Removed)]
    public sealed class ShooterTileComponent : IComponent
    {
    }
}
