/*
 * A component that references a lose-condition entity and an int amount. Event(EventTarget.Any)
 * lets Entitas-generated listeners be notified when it changes.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Event(EventTarget.Any)]
    public sealed class LoseConditionUpdateComponent : IComponent
    {
        public GameEntity loseConditionEntity;
        public int amount;
    }
}
