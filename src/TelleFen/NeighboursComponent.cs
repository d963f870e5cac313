/*
 * Stores a list of game entities; no order is enforced here.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class NeighboursComponent : IComponent
    {
        public List<GameEntity> list;
    }
}
