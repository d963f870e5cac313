/*
 * Declares the Game-context components for boards; Entitas code generation turns classes with
 * fields into add, replace and remove methods and empty classes into is-flags. Several command
 * components carry the board entity they act on, while the switch components carry the boards
 * moved from and to, and BoardInitialize names its board only by id.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game]
    public sealed class BoardAccelerateComponent : IComponent { }

    [Game]
    public sealed class BoardActivateComponent : IComponent
    {
        public GameEntity boardEntity;
        public bool activate;
    }

    [Game]
    public sealed class BoardComponent : IComponent
    {
        /// <summary>
        /// CellCreateSystem casts instance to GameBoard to reach its grid and calls
        /// GetCellNeighbours on it; boardId is handed to the board service when cells are created.
        /// </summary>
        public IBoardController instance;
        public string boardId;
        public BoardConfigData config;
    }

    [Game]
    public sealed class BoardDestroyComponent : IComponent
    {
        public GameEntity boardEntity;
    }

    /// <summary>
    /// The two Event attributes generate self listeners, one for BoardElement being added and one
    /// for it being removed.
    /// </summary>
    [Game]
    [Event(EventTarget.Self)]
    [Event(EventTarget.Self, EventType.Removed)]
    public sealed class BoardElementComponent : IComponent { }

    [Game]
    public sealed class BoardFillComponent : IComponent
    {
        public GameEntity boardEntity;
        public bool isNextBoard;
    }

    [Game]
    public sealed class BoardFillFinishComponent : IComponent
    {
        public GameEntity boardEntity;
    }

    [Game]
    public sealed class BoardIdComponent : IComponent
    {
        public string value;
    }

    [Game]
    public sealed class BoardInitializeComponent : IComponent
    {
        public string boardId;
    }

    [Game]
    public sealed class BoardMoveComponent : IComponent
    {
        public GameEntity boardEntity;
        public bool isTraveling;
    }

    [Game]
    public sealed class BoardMoveFinishComponent : IComponent
    {
        public GameEntity boardEntity;
    }

    /// <summary>
    /// CellCreateSystem truncates x and y into grid indices, and the top-column win systems treat a
    /// y of 1 as the top row.
    /// </summary>
    [Game]
    public sealed class BoardPositionComponent : IComponent
    {
        public UnityEngine.Vector2 value;
    }

    /// <summary>
    /// Unique means the context holds at most one, read directly as _context.boardService in
    /// CellCreateSystem.
    /// </summary>
    [Game, Unique]
    public sealed class BoardServiceComponent : IComponent
    {
        public IBoardService instance;
    }

    [Game]
    public sealed class BoardSpawnSettingComponent : IComponent
    {
        public SpawnSettingsData value;
    }

    [Game]
    public sealed class BoardSwitchComponent : IComponent
    {
        public GameEntity boardEntityFrom;
        public GameEntity boardEntityTo;
    }

    [Game]
    public sealed class BoardSwitchFinishComponent : IComponent
    {
        public GameEntity boardEntityFrom;
        public GameEntity boardEntityTo;
    }

    [Game]
    public sealed class BoardSwitchMoveComponent : IComponent
    {
        public GameEntity boardEntityFrom;
        public GameEntity boardEntityTo;
    }

    [Game]
    public sealed class BoardSwitchMoveFinishComponent : IComponent
    {
        public GameEntity boardEntityFrom;
        public GameEntity boardEntityTo;
    }

    [Game]
    public sealed class BottomBoundComponent : IComponent { }

    [Game]
    public sealed class BoundsInitializeComponent : IComponent { }

    [Game]
    public sealed class LeftBoundComponent : IComponent { }

    [Game]
    public sealed class RightBoundComponent : IComponent { }

    [Game]
    public sealed class TopBoundComponent : IComponent { }
}
