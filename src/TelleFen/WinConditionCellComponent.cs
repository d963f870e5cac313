/*
 * Flag that booster tile picks avoid; self events fire on add and removal.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Event(EventTarget.Self, EventType.Added), Event(EventTarget.Self, EventType.Removed)]
    public sealed class WinConditionCellComponent : IComponent
    {
        //This component has no variables
    }
}
