/*
 * Records a matched entity's source string and damage; adding it raises an event on that same
 * entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [Game]
    [Event(EventTarget.Self)]
    public sealed class MatchedComponent : IComponent {
        public string source;
        public int damage;
    }
}
