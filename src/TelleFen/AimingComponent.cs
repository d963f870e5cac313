/*
 * Empty game-context component that serves only as a flag.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class AimingComponent : IComponent { }
}
