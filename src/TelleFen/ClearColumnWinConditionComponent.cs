/*
 * A Game-context Entitas component holding a single column index as an int.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class ClearColumnWinConditionComponent : IComponent
    {
        public int columnIndex; 
    }
}
