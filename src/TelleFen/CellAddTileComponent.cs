/*
 * Pairs a cell entity with a tile entity in one component.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class CellAddTileComponent : IComponent
    {
        public GameEntity cellEntity;
        public GameEntity tileEntity;

    }
}
