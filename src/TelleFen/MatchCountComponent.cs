/*
 * Unique game-context component that holds the single match counter.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [Game]
    [Unique]
    public sealed class MatchCountComponent : IComponent {
        public int matchCount;
    }
}
