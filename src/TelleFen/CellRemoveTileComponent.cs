/*
 * Stores the cell entity as its sole data.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class CellRemoveTileComponent : IComponent
    {
        public GameEntity cellEntity;
    }
}
