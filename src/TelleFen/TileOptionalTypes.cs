/*
 * Entitas components for the Game context. Most are field-less, so code generation turns them into
 * boolean flags on GameEntity. The others carry data: colours, shape offsets and cells, rebound
 * and switch parameters, tile identity and config, directions, a target position, and layer lists.
 * Several carry Event attributes so Entitas generates listener interfaces for them. Some notify
 * only the entity itself, some notify any listener, and some fire on both add and remove.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {

    [Game]
    public sealed class DestroyableBlockerTileComponent : IComponent { }


    [Game]
    public sealed class DestroyDirectionalLineTileComponent : IComponent { }

    [Game]
    public sealed class DestroyLineTileComponent : IComponent { }

    [Game]
    public sealed class DestroySameColorTileComponent : IComponent { }

    [Game]
    public sealed class DestroyVerticalLineTileComponent : IComponent { }

    [Game]
    public sealed class DetachableByIslandComponent : IComponent { }

    [Game]
    public sealed class DetachableComponent : IComponent { }

    [Game]
    public sealed class ExplosiveTileComponent : IComponent { }

    [Game]
    public sealed class HiddenComponent : IComponent { }

    [Game]
    public sealed class HookComponent : IComponent { }

    [Game]
    public sealed class MimeticTileComponent : IComponent { }

    [Game]
    public sealed class MimeticV2TileComponent : IComponent { }

    [Game]
    public sealed class MoreLessTileComponent : IComponent { }

    /// <summary>
    /// Holds a colour list, a destroy-on-match flag and a matchedBy string; the list is a reference
    /// and is shared unless the code setting it copies it.
    /// </summary>
    [Game]
    public sealed class MulticolorComponent : IComponent {
        public System.Collections.Generic.List<TileColor> colors;
        public bool destroyOnMatch;
        public string matchedBy;
    }

    [Game]
    public sealed class NeighbourTileMatchActionComponent : IComponent {
        public GameEntity source;
        public GameEntity tile;
    }

    [Game]
    public sealed class PowerUpTileComponent : IComponent { }

    /// <summary>
    /// The two Event attributes generate separate Self listeners, one for when the component is
    /// added and one for when it is removed, both with priority 0.
    /// </summary>
    [Game]
    [Event(EventTarget.Self, EventType.Added, 0)]
    [Event(EventTarget.Self, EventType.Removed, 0)]
    public sealed class ReboundComponent : IComponent {
        public float amplitude;
        public UnityEngine.Vector3 direction;
        public int range;
        public float time;
        public bool source;
    }

    [Game]
    public sealed class RescueTileComponent : IComponent { }

    /// <summary>
    /// Field-less, yet EventTarget.Any still generates a global listener that fires when the flag
    /// is added.
    /// </summary>
    [Game]
    [Event(EventTarget.Any)]
    public sealed class RescueTileInitializeComponent : IComponent { }

    /// <summary>
    /// Holds the offsets as 2D vectors and a separate list of cell entities; the two lists are
    /// independent references.
    /// </summary>
    [Game]
    public sealed class ShapeComponent : IComponent {
        public System.Collections.Generic.List<UnityEngine.Vector2> offsets;
        public System.Collections.Generic.List<GameEntity> cells;
    }

    /// <summary>
    /// Field-less flag with Self listeners generated for both add and remove, so views can react to
    /// it being set and cleared.
    /// </summary>
    [Game]
    [Event(EventTarget.Self, EventType.Added, 0)]
    [Event(EventTarget.Self, EventType.Removed, 0)]
    public sealed class ShowPopulatingEffectComponent : IComponent {}

    [Game]
    public sealed class SpecialTileComponent : IComponent { }

    [Game]
    public sealed class SpecialTileMatchActionComponent : IComponent {
        public GameEntity source;
        public GameEntity specialTile;
    }


    /// <summary>
    /// Carries a target tile id with amplitude, time and delay; Self listeners fire on both add and
    /// remove at priority 0.
    /// </summary>
    [Game]
    [Event(EventTarget.Self, EventType.Added, 0)]
    [Event(EventTarget.Self, EventType.Removed, 0)]
    public sealed class SwitchComponent : IComponent {
        public string changeToTile;
        public float amplitude;
        public float time;
        public float delay;
    }

    [Game]
    public sealed class TileChangeColorComponent : IComponent { }

    [Game]
    public sealed class TileChangeComponent : IComponent { }

    /// <summary>
    /// Core tile identity: id, type, colour, velocity modifier, and the effect and sound config
    /// objects, held by reference.
    /// </summary>
    [Game]
    public sealed class TileComponent : IComponent {
        public string id;
        public TileType type;
        public TileColor color;
        public float velocityModifier;
        public TileEffectConfigData effectConfig;
        public TileSoundConfigData soundConfig;
    }

    /// <summary>
    /// The current direction and the direction list are held by reference, so any DirectionData
    /// shared with tile data is the same object.
    /// </summary>
    [Game]
    public sealed class TileDirectionalDirectionComponent : IComponent {
        public DirectionData currentDirection;
        public System.Collections.Generic.List<DirectionData> directions;
    }

    [Game]
    public sealed class TileEffectDestinyComponent : IComponent {
        public UnityEngine.Vector3 destiny;
    }

    /// <summary>
    /// Two separate lists of entities, one of tile layers and one of cell layers.
    /// </summary>
    [Game]
    public sealed class TileLayerListComponent : IComponent {
        public System.Collections.Generic.List<GameEntity> tileLayers;
        public System.Collections.Generic.List<GameEntity> cellLayers;
    }

    [Game]
    public sealed class WaitingForDelayedMatch : IComponent { }
}
