/*
 * Holds a list of game entities, which stays null until assigned.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class CellLayerListComponent : IComponent
    {
        public List<GameEntity> cellLayers;
    }
}
