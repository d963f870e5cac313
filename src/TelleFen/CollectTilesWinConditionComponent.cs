/*
 * A Game-context component that holds a list of tile types and a list of tile colors.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class CollectTilesWinConditionComponent : IComponent
    {
        public List<TileType> tileTypes;        
        public List<TileColor> tileColors;        
    }
}
