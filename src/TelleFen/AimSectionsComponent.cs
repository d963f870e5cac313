/*
 * Game-context component holding a list of game entities as sections.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class AimSectionsComponent : IComponent
    {
        public List<GameEntity> sections;
    }
}
