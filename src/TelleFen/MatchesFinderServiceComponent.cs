/*
 * Unique component holding the context's single IMatchesFinderService instance.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [Game]
    [Unique]
    public sealed class MatchesFinderServiceComponent : IComponent {
        public IMatchesFinderService instance;
    }
}
