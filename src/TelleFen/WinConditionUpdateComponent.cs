/*
 * A component that references a win-condition entity and an int amount. Event(EventTarget.Any)
 * lets Entitas-generated listeners be notified when it changes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Event(EventTarget.Any)]
    public sealed class WinConditionUpdateComponent : IComponent
    {
        public GameEntity winConditionEntity;
        public int amount;
    }
}
