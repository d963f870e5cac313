/*
 * Fieldless Game-context Entitas component; its presence alone flags an entity.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class LevelFinishComponent : IComponent
    {
    }
}
