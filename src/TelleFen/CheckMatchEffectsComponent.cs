/*
 * Game-context flag component with no fields; only its presence on an entity matters.
 */
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class CheckMatchEffectsComponent : IComponent { }

}
