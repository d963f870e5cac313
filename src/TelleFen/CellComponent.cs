/*
 * Data-free cell flag; booster tile picks require it on the attached entity.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class CellComponent : IComponent
    {
        // No variables
    }
}
