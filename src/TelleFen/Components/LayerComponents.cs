/*
 * Game-context components for the layers on board cells and tiles. Field-less classes flag the
 * kind or state of a layer. LayerCreate, LayerActivate and DestroyLayer sit on request entities
 * and carry the tile, cell or layer entity the request is about, and Layer holds a layer id.
 * GolemLayerOpen raises self events on add and on removal, while LayerDestroyed raises one only on
 * add.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game]
    public sealed class BlockerLayerComponent : IComponent { }

    [Game]
    public sealed class CellLayerComponent : IComponent { }

    [Game]
    public sealed class DestroyLayerComponent : IComponent
    {
        public GameEntity layerEntity;
    }

    [Game]
    public sealed class GolemLayerComponent : IComponent { }

    [Game]
    [Event(EventTarget.Self)]
    [Event(EventTarget.Self, EventType.Removed)]
    public sealed class GolemLayerOpenComponent : IComponent { }

    [Game]
    public sealed class HiddenLayerComponent : IComponent { }

    [Game]
    public sealed class HookLayerComponent : IComponent { }

    [Game]
    public sealed class LayerActivateComponent : IComponent
    {
        public GameEntity tileEntity;
    }

    [Game]
    public sealed class LayerComponent : IComponent
    {
        public string layerId;
    }

    [Game]
    public sealed class LayerCountDownSpecialActionsComponent : IComponent { }

    /// <summary>
    /// A single request carries the tile entity, the cell entity and the layer config id together.
    /// </summary>
    [Game]
    public sealed class LayerCreateComponent : IComponent
    {
        public GameEntity tileEntity;
        public GameEntity cellEntity;
        public string layerConfigId;
    }

    /// <summary>
    /// Has a self event only on add, so listeners on the layer hear when the flag is set.
    /// </summary>
    [Game]
    [Event(EventTarget.Self)]
    public sealed class LayerDestroyedComponent : IComponent { }

    [Game]
    public sealed class MovesCountDownLayerComponent : IComponent { }

    [Game]
    public sealed class MultipleLayerComponent : IComponent { }

    [Game]
    public sealed class TileLayerComponent : IComponent { }
}
