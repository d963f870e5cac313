using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// A match next to a tile under a blocker layer breaks that layer.
    /// </summary>
    public sealed class BlockerLayerMatchSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public BlockerLayerMatchSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileMatch.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            var tile = entity.hasTileMatch ? entity.tileMatch.tile : null;
            return tile != null && tile.hasAttached && tile.attached.entity != null && tile.attached.entity.isCell;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var board = _context.hasLevel && _context.level.activeBoardEntity != null && _context.level.activeBoardEntity.hasBoard
                ? _context.level.activeBoardEntity.board.instance : null;
            if (board == null)
            {
                return;
            }
            var broken = new HashSet<GameEntity>();
            foreach (var e in entities)
            {
                foreach (var cell in board.GetCellNeighbours(e.tileMatch.tile.attached.entity, 1, false))
                {
                    var tile = cell != null && cell.hasAttached ? cell.attached.entity : null;
                    if (tile == null || !tile.hasTileLayerList || tile.tileLayerList.tileLayers == null)
                    {
                        continue;
                    }
                    foreach (var layer in tile.tileLayerList.tileLayers)
                    {
                        if (layer != null && layer.isBlockerLayer && layer.isActive && !layer.isLayerDestroyed && broken.Add(layer))
                        {
                            _context.CreateLayerDestroyCommand(layer);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each move taken lowers the moves a countdown layer still gives; at zero the layer goes.
    /// </summary>
    public sealed class ChangeLayerCountDownAmountSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _layers;

        public ChangeLayerCountDownAmountSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.game;
            _layers = _context.GetGroup(GameMatcher.AllOf(GameMatcher.MovesCountDownLayer, GameMatcher.Amount, GameMatcher.Active));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.RemoveMove.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var layer in _layers.GetEntities())
            {
                if (layer.isLayerDestroyed)
                {
                    continue;
                }
                int amount = layer.amount.value - 1;
                layer.ReplaceAmount(amount);
                if (amount <= 0)
                {
                    _context.CreateLayerDestroyCommand(layer);
                }
            }
        }
    }

    /// <summary>
    /// Golem layers open and close in turn with every move taken.
    /// </summary>
    public sealed class ChangeLayerGolemStateSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly IGroup<GameEntity> _layers;

        public ChangeLayerGolemStateSystem(Contexts contexts) : base(contexts.gameState)
        {
            _layers = contexts.game.GetGroup(GameMatcher.AllOf(GameMatcher.GolemLayer, GameMatcher.Active));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.RemoveMove.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var layer in _layers.GetEntities())
            {
                if (!layer.isLayerDestroyed)
                {
                    layer.isGolemLayerOpen = !layer.isGolemLayerOpen;
                }
            }
        }
    }

    /// <summary>
    /// When a booster's show delay runs out, its actions apply: the marked cells get the
    /// booster's tile (butterfly or explosive, in the replaced tile's colour), or the moves
    /// booster adds its moves.
    /// </summary>
    public abstract class ApplyBoosterActionsSystem : ReactiveSystem<GameEntity>
    {
        protected readonly GameContext _context;
        private readonly BoosterType _boosterType;

        protected ApplyBoosterActionsSystem(Contexts contexts, BoosterType boosterType) : base(contexts.game)
        {
            _context = contexts.game;
            _boosterType = boosterType;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }

        protected abstract bool isCommand(GameEntity entity);

        protected override bool Filter(GameEntity entity)
        {
            return isCommand(entity) && !entity.hasDelay && !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var data = Singleton<BoosterManagerImpl>.instance.GetBoosterDataByType(_boosterType);
            if (data != null)
            {
                apply(data);
            }
            foreach (var e in entities)
            {
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }

        protected abstract void apply(BoosterData data);

        protected void switchCells(IGroup<GameEntity> cells, TileType type, System.Action<GameEntity> unmark)
        {
            string boardId = _context.level.activeBoardEntity != null && _context.level.activeBoardEntity.hasBoard ? _context.level.activeBoardEntity.board.boardId : string.Empty;
            foreach (var cell in cells.GetEntities())
            {
                // Explosive and butterfly tiles have no colour (TileExplosive, TileButterfly).
                var tileData = BoardManagerImpl.instance.GetTileData(type, TileColor.None);
                if (tileData != null)
                {
                    _context.CreateTileCreateByBoosterCommand(tileData.id, cell, string.Empty, boardId);
                }
                unmark(cell);
            }
        }
    }

    public sealed class ApplyButterflyBoosterActionsSystem : ApplyBoosterActionsSystem
    {
        private readonly IGroup<GameEntity> _cells;

        public ApplyButterflyBoosterActionsSystem(Contexts contexts) : base(contexts, BoosterType.Butterfly)
        {
            _cells = contexts.game.GetGroup(GameMatcher.BoosterButterflyCell);
        }

        protected override bool isCommand(GameEntity entity) { return entity.isApplyButterflyBooster; }

        protected override void apply(BoosterData data)
        {
            switchCells(_cells, TileType.Butterfly, c => c.isBoosterButterflyCell = false);
        }
    }

    public sealed class ApplyExplosiveBoosterActionsSystem : ApplyBoosterActionsSystem
    {
        private readonly IGroup<GameEntity> _cells;

        public ApplyExplosiveBoosterActionsSystem(Contexts contexts) : base(contexts, BoosterType.Explosive)
        {
            _cells = contexts.game.GetGroup(GameMatcher.BoosterExplosiveCell);
        }

        protected override bool isCommand(GameEntity entity) { return entity.isApplyExplosiveBooster; }

        protected override void apply(BoosterData data)
        {
            switchCells(_cells, TileType.Explosive, c => c.isBoosterExplosiveCell = false);
        }
    }

    public sealed class ApplyMovesBoosterActionsSystem : ApplyBoosterActionsSystem
    {
        public ApplyMovesBoosterActionsSystem(Contexts contexts) : base(contexts, BoosterType.Moves)
        {
        }

        protected override bool isCommand(GameEntity entity) { return entity.isApplyMovesBooster; }

        protected override void apply(BoosterData data)
        {
            var gameState = Contexts.sharedInstance.gameState;
            gameState.ReplaceMoves((gameState.hasMoves ? gameState.moves.count : 0) + data.amount);
            var delayed = _context.CreateEntity();
            delayed.AddDelay(0.3f);
            delayed.isDelayedAddMoves = true;
        }
    }

    /// <summary>
    /// Clears the AI's visited marks on cells and tiles when a new move is awaited.
    /// </summary>
    public sealed class AICleanCellsSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly IGroup<GameEntity> _visited;

        public AICleanCellsSystem(Contexts contexts) : base(contexts.gameState)
        {
            _visited = contexts.game.GetGroup(GameMatcher.AnyOf(GameMatcher.AICellVisited, GameMatcher.AITileVisited));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyWaitForMove);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in _visited.GetEntities())
            {
                e.isAICellVisited = false;
                e.isAITileVisited = false;
            }
        }
    }
}
