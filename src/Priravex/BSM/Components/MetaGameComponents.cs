/*
 * Declares the Entitas components of the MetaGame context, which are plain data holders with no
 * behaviour. The fieldless ones are tags, so having one on an entity is the whole of its data.
 * Others hold a value such as a position, a direction, a view or a grid. Several carry a
 * MetaGameEntity reference, which points at another entity of the same context instead of copying
 * its fields. MetaGameModeStartComponent is declared for both the GameState and the MetaGame
 * contexts.
 */
using Entitas;

namespace Priravex.BSM
{
    [MetaGame]
    public sealed class AnimationComponent : IComponent
    {
        public string animation;
    }

    [MetaGame]
    public sealed class AnimatorComponent : IComponent
    {
        public TelleFen.IAnimatorController instance;
    }

    [MetaGame]
    public sealed class AssetComponent : IComponent
    {
        public string name;
    }

    [MetaGame]
    public sealed class AttachedComponent : IComponent
    {
        /// <summary>
        /// This is a reference to another entity, so changes to that entity are seen through it.
        /// </summary>
        public MetaGameEntity entity;
    }

    /// <summary>
    /// A tag component: it has no fields, and only its presence on an entity means anything.
    /// </summary>
    [MetaGame]
    public sealed class CellComponent : IComponent { }

    [MetaGame]
    public sealed class ConsumedComponent : IComponent { }

    [MetaGame]
    public sealed class DelayComponent : IComponent
    {
        public float value;
    }

    [MetaGame]
    public sealed class DestroyedComponent : IComponent { }

    [MetaGame]
    public sealed class DirectionComponent : IComponent
    {
        public UnityEngine.Vector3 value;
    }

    [MetaGame]
    public sealed class GridComponent : IComponent
    {
        /// <summary>
        /// The grid's cells are MetaGameCell values, and map is a separate Gamelogic Grids2 GridMap
        /// over GridPoint2 coordinates.
        /// </summary>
        public Gamelogic.Grids2.Grid2<MetaGameCell> grid;
        public Gamelogic.Grids2.GridMap<Gamelogic.Grids2.GridPoint2> map;
        public int realRows;
        public int realColumns;
    }

    [MetaGame]
    public sealed class ItemChangeSkinComponent : IComponent
    {
        /// <summary>
        /// The item field names the target entity, and skinId is the skin to put on it.
        /// </summary>
        public MetaGameEntity item;
        public string skinId;
    }

    [MetaGame]
    public sealed class ItemComponent : IComponent
    {
        public string id;
        public string tier;
        public string skinId;
        public Gamelogic.Grids2.GridPoint2 dimensions;
    }

    [MetaGame]
    public sealed class ItemInitializeComponent : IComponent
    {
        public string id;
        public UnityEngine.Vector3 position;
        public TelleFen.IViewController view;
    }

    [MetaGame]
    public sealed class ItemPendingUnlockCheckComponent : IComponent
    {
        public MetaGameEntity item;
        public string itemId;
    }

    [MetaGame]
    public sealed class ItemPendingUnlockComponent : IComponent
    {
        public MetaGameEntity item;
        public string tier;
        public string skinId;
        public string playerId;
        public float timeToUnlock;
        /// <summary>
        /// This repeats the playerId, timeToUnlock and timeStamp fields of PendingUnlockComponent,
        /// adding the item entity and the tier and skin it unlocks to.
        /// </summary>
        public long timeStamp;
    }

    [MetaGame]
    public sealed class ItemSelectComponent : IComponent
    {
        public MetaGameEntity item;
        /// <summary>
        /// This is a bool value, unlike the fieldless SelectedComponent tag, so it can hold both
        /// true and false.
        /// </summary>
        public bool value;
    }

    [MetaGame]
    public sealed class ItemStateComponent : IComponent
    {
        public PlayerItemState state;
    }

    [MetaGame]
    public sealed class ItemUpgradeComponent : IComponent
    {
        public MetaGameEntity item;
        public string tier;
        public string skinId;
    }

    [MetaGame]
    public sealed class ItemUpgradeFinishComponent : IComponent
    {
        /// <summary>
        /// This points at the entity that holds the pending unlock, not at the item itself.
        /// </summary>
        public MetaGameEntity pendingUnlock;
    }

    [MetaGame]
    public sealed class ItemUpgradeStartComponent : IComponent
    {
        public MetaGameEntity item;
        public string tier;
        public string skinId;
    }

    /// <summary>
    /// With both context attributes, the component is available on GameState entities and on
    /// MetaGame entities.
    /// </summary>
    [GameState, MetaGame]
    public sealed class MetaGameModeStartComponent : IComponent
    {
        public string gameModeId;
    }

    [MetaGame]
    public sealed class MovableComponent : IComponent { }

    [MetaGame]
    public sealed class ParentComponent : IComponent
    {
        public TelleFen.IViewController value;
    }

    [MetaGame]
    public sealed class PendingUnlockComponent : IComponent
    {
        public string playerId;
        public float timeToUnlock;
        public long timeStamp;
    }

    [MetaGame]
    public sealed class PositionComponent : IComponent
    {
        public UnityEngine.Vector3 value;
    }

    [MetaGame]
    public sealed class SelectedComponent : IComponent { }

    [MetaGame]
    public sealed class SkinComponent : IComponent
    {
        public string id;
    }

    [MetaGame]
    public sealed class SkinInitializeComponent : IComponent
    {
        public MetaGameEntity item;
        public string skinId;
    }

    [MetaGame]
    public sealed class VelocityComponent : IComponent
    {
        public float value;
    }

    [MetaGame]
    public sealed class ViewComponent : IComponent
    {
        public TelleFen.IViewController instance;
    }
}
