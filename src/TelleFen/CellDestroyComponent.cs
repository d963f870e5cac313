/*
 * Carries a single cell entity reference as its only data.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class CellDestroyComponent : IComponent
    {
        public GameEntity cellEntity;
    }
}
