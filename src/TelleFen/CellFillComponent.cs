/*
 * Holds one cell entity reference, its only field.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class CellFillComponent : IComponent
    {
        public GameEntity cellEntity;
    }
}
