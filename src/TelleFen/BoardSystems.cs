using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Builds the active board for a BoardInitialize command: board entity, match rules, then the
    /// grid, whose cells arrive as cell-create commands; the command receives BoardFillFinish.
    /// </summary>
    public sealed class BoardInitializeSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public BoardInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoardInitialize.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed && entity.hasBoardInitialize;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                createBoard(_context, command.boardInitialize.boardId, false, command);
            }
        }

        public static void createBoard(GameContext context, string boardId, bool isNextBoard, GameEntity command)
        {
            var service = context.boardService.instance;
            BoardData data = service.GetCurrentBoardData(boardId);
            if (data == null)
            {
                Debug.LogError("[BoardInitializeSystem] No board data: " + boardId);
                return;
            }
            GameBoard board = BoardManagerImpl.instance.GetNewGameBoard();
            var boardEntity = service.CreateBoardEntity(data, board != null ? board.GetComponent<UnityViewController>() : null, board, isNextBoard);
            if (context.hasLevel && boardEntity != null)
            {
                boardEntity.SetParentEntity(context.levelEntity);
            }
            if (context.levelEntity != null && context.levelEntity.hasLevelConfig)
            {
                service.SetupMatchRuleConfig(context.levelEntity.levelConfig.matchConfigId, data.boardId);
            }
            service.CreateGrid(data, string.Empty, isNextBoard, false, !isNextBoard, command);
        }
    }

    /// <summary>
    /// Builds the level's next board for a NextBoardInitialize command; the flag is removed once
    /// its cells are filled.
    /// </summary>
    public sealed class NextBoardInitializeSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public NextBoardInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.NextBoardInitialize.Added(), GameMatcher.BoardFillFinish.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isNextBoardInitialize && !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                if (command.hasBoardFillFinish)
                {
                    command.isNextBoardInitialize = false;
                    command.isConsumed = true;
                    command.isDestroyed = true;
                    continue;
                }
                string nextBoardId = getNextBoardId();
                if (string.IsNullOrEmpty(nextBoardId))
                {
                    command.isNextBoardInitialize = false;
                    continue;
                }
                BoardInitializeSystem.createBoard(_context, nextBoardId, true, command);
            }
        }

        string getNextBoardId()
        {
            if (!_context.hasLevel || _context.level.boardIds == null || !_context.hasCurrentLevelBoard)
            {
                return null;
            }
            var ids = _context.level.boardIds;
            int index = ids.IndexOf(_context.currentLevelBoard.currentBoardId);
            return index >= 0 && index + 1 < ids.Count ? ids[index + 1] : null;
        }
    }

    /// <summary>
    /// Creates a board cell for each cell-create command: the cell entity at its board position,
    /// registered in the board's grid, with its empty flag from the cell configuration, and the
    /// configured tile (or a group spawn) on it.
    /// </summary>
    public sealed class CellCreateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public CellCreateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CellCreate.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return !entity.isConsumed && entity.hasCellCreate;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var created = new List<(GameEntity cell, GameEntity board)>();
            foreach (var command in entities)
            {
                var create = command.cellCreate;
                var boardEntity = create.boardEntity;
                if (boardEntity != null && boardEntity.hasBoard && create.cellData != null)
                {
                    string boardId = boardEntity.board.boardId;
                    var cell = _context.boardService.instance.CreateCellEntity(create.cellData, create.cellConfigData, create.boardPosition, boardId, true);
                    if (cell != null)
                    {
                        created.Add((cell, boardEntity));
                        var config = create.cellConfigData;
                        cell.isEmpty = config == null || config.isEmpty || string.IsNullOrEmpty(config.tileId) && config.groupSpawn == null;
                        cell.isActive = boardEntity == _context.level.activeBoardEntity;
                        cell.SetParentEntity(boardEntity);
                        var gameBoard = boardEntity.board.instance as GameBoard;
                        var gameCell = cell.hasView ? (cell.view.instance as Component)?.GetComponent<GameCell>() : null;
                        if (gameBoard != null && gameBoard.grid != null && gameCell != null)
                        {
                            gameBoard.grid[new Gamelogic.Grids2.GridPoint2((int)create.boardPosition.x, (int)create.boardPosition.y)] = gameCell;
                        }
                        if (config != null && !config.isEmpty)
                        {
                            if (!string.IsNullOrEmpty(config.tileId))
                            {
                                _context.CreateTileCreateByCellCommand(config.tileId, cell, config.layerConfigId, boardId, null);
                            }
                            else if (config.groupSpawn != null && !string.IsNullOrEmpty(config.groupSpawn.groupId))
                            {
                                cell.AddGroupSpawn(config.groupSpawn, config.layerConfigId, null);
                            }
                        }
                    }
                }
                command.isConsumed = true;
                command.isDestroyed = true;
            }
            // Once the board's cells all stand, each keeps its neighbours (the island search reads them).
            foreach (var (cell, board) in created)
            {
                board.board.instance.GetCellNeighbours(cell, 1, true);
            }
        }
    }

    /// <summary>
    /// Fills a group-spawn cell with a random tile of the board's available tiles, coloured by
    /// the group's multicolor configuration.
    /// </summary>
    public sealed class GroupSpawnSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public GroupSpawnSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.GroupSpawn.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasGroupSpawn && entity.isCell && entity.hasBoardId;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var service = _context.boardService.instance;
            foreach (var cell in entities)
            {
                string boardId = cell.boardId.value;
                var spawn = cell.groupSpawn;
                var multicolor = spawn.multicolorConfigData ?? BoardManagerImpl.instance.GetBoardSelectedMultiColorConfigsIdsFromGroup(boardId, spawn.data.groupId);
                TileData tile = service.GetRandomTileData(null, null, null, service.GetBoardAvailableTilesIds(boardId, false));
                if (tile != null)
                {
                    var colors = multicolor != null && multicolor.Count > 0 ? service.GetTileColorConfiguration(multicolor) : null;
                    _context.CreateTileCreateByCellCommand(tile.id, cell, spawn.layerConfigId, boardId, colors);
                    cell.isEmpty = false;
                }
                cell.RemoveGroupSpawn();
            }
        }
    }

    /// <summary>
    /// Keeps each board element at the world position of its board position on its board.
    /// </summary>
    public sealed class BoardPositionSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public BoardPositionSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoardPosition.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasBoardPosition && entity.isCell && entity.hasBoardId && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var board in _context.GetGroup(GameMatcher.Board).GetEntities())
            {
                foreach (var e in entities)
                {
                    if (board.board.boardId == e.boardId.value)
                    {
                        _context.boardService.instance.RepositionCellEntity(board, e);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Board switch: the board the level moves to becomes the active one and is activated, the
    /// one it leaves is deactivated and cleaned.
    /// </summary>
    public sealed class BoardSwitchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public BoardSwitchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoardSwitch.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasBoardSwitch && !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                var from = command.boardSwitch.boardEntityFrom;
                var to = command.boardSwitch.boardEntityTo;
                if (to != null && to.hasBoard)
                {
                    var cells = cellsOf(from);
                    if (from != null && from.hasBoard)
                    {
                        from.board.instance.CleanBoard(from, cells, command);
                    }
                    to.board.instance.Activate(to, true, cellsOf(to));
                    _context.ReplaceLevel(_context.level.levelId, _context.level.boardIds, to, null);
                    _context.ReplaceCurrentLevelBoard(to.board.boardId);
                }
                command.isConsumed = true;
                command.RemoveBoardSwitch();
                command.isDestroyed = true;
            }
        }

        GameEntity[] cellsOf(GameEntity board)
        {
            var cells = new List<GameEntity>();
            if (board != null && board.hasBoard)
            {
                foreach (var cell in _context.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.BoardId)))
                {
                    if (cell.boardId.value == board.board.boardId)
                    {
                        cells.Add(cell);
                    }
                }
            }
            return cells.ToArray();
        }
    }

    /// <summary>
    /// Activates or deactivates a board and its cells.
    /// </summary>
    public sealed class BoardActivateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public BoardActivateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.BoardActivate.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasBoardActivate && !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                var board = command.boardActivate.boardEntity;
                if (board != null && board.hasBoard)
                {
                    var cells = new List<GameEntity>();
                    foreach (var cell in _context.GetGroup(GameMatcher.AllOf(GameMatcher.Cell, GameMatcher.BoardId)))
                    {
                        if (cell.boardId.value == board.board.boardId)
                        {
                            cells.Add(cell);
                        }
                    }
                    board.board.instance.Activate(board, command.boardActivate.activate, cells.ToArray());
                }
                command.isConsumed = true;
                command.isDestroyed = true;
            }
        }
    }

    public class BoardFeature : Feature
    {
        public BoardFeature(Contexts contexts, string name) : base(name)
        {
            Add(new BoardActivateSystem(contexts));
        }
    }

    public class BoardSwitchFeature : Feature
    {
        public BoardSwitchFeature(Contexts contexts, string name) : base(name)
        {
            Add(new BoardSwitchSystem(contexts));
        }
    }

    public class CellFeature : Feature
    {
        public CellFeature(Contexts contexts, string name) : base(name)
        {
            Add(new CellCreateSystem(contexts));
        }
    }
}
