/*
 * Stores the match source entity, a source string and damage; listeners on the entity hear both
 * when it is added and when it is removed.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [Game]
    [Event(EventTarget.Self)]
    [Event(EventTarget.Self, EventType.Removed)]
    public sealed class NearbyMatchedComponent : IComponent {
        public GameEntity matchSource;
        public string source;
        public int damage;
    }
}
