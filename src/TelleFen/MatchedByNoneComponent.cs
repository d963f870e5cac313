/*
 * Data-free marker component belonging to the game context.
 */
using Entitas;

namespace TelleFen {
    [Game]

    public sealed class MatchedByNoneComponent : IComponent {}
}
