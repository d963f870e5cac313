/*
 * Declares Game-context components for the AI: field-less flags, a reference to a matcher entity,
 * a list of tile colours, and three tile marks that each hold a sourceId string.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class AICellVisitedComponent : IComponent { }

    [Game]
    public sealed class AICleanCellsComponent : IComponent { }

    [Game]
    public sealed class AIMatcherCellComponent : IComponent
    {
        public GameEntity matcher;
    }

    [Game]
    public sealed class AISimulatedMimeticColorsComponent : IComponent
    {
        public List<TileColor> colors;
    }

    [Game]
    public sealed class AITileIsolatedMatchedComponent : IComponent
    {
        public string sourceId;
    }

    [Game]
    public sealed class AITileMatchedComponent : IComponent
    {
        public string sourceId;
    }

    [Game]
    public sealed class AITileNearbyMatchedComponent : IComponent
    {
        public string sourceId;
    }

    [Game]
    public sealed class AITileVisitedComponent : IComponent { }
}
