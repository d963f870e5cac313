using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    /// <summary>
    /// Creates the level's win and lose conditions (one create command each, for the level's
    /// first board) when the level gets its config or a ConditionsCreate command asks, and
    /// clears that flag.
    /// </summary>
    public sealed class ConditionsCreateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public ConditionsCreateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ConditionsCreate.Added(), GameMatcher.LevelConfig.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isConditionsCreate || entity.hasLevelConfig;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            var level = _context.levelEntity;
            if (level != null && level.hasLevelConfig)
            {
                string boardId = level.level.boardIds != null && level.level.boardIds.Count > 0 ? level.level.boardIds[0] : string.Empty;
                if (level.levelConfig.winConditions != null)
                {
                    foreach (var condition in level.levelConfig.winConditions)
                    {
                        _context.CreateEntity().AddWinConditionCreate(condition.id, condition.amount, boardId);
                    }
                }
                if (level.levelConfig.loseConditions != null)
                {
                    foreach (var condition in level.levelConfig.loseConditions)
                    {
                        _context.CreateEntity().AddLoseConditionCreate(condition.id, condition.amount, boardId);
                    }
                }
            }
            foreach (var e in entities)
            {
                e.isConditionsCreate = false;
            }
        }
    }

    /// <summary>
    /// Activates the win and lose conditions of the active board and shows them in the HUD, then
    /// clears the ConditionsInitialize flag.
    /// </summary>
    public sealed class ConditionsInitializeSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _winConditions;
        private readonly IGroup<GameEntity> _loseConditions;

        public ConditionsInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _winConditions = _context.GetGroup(GameMatcher.WinCondition);
            _loseConditions = _context.GetGroup(GameMatcher.LoseCondition);
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ConditionsInitialize.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isConditionsInitialize;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            string boardId = _context.hasCurrentLevelBoard ? _context.currentLevelBoard.currentBoardId : null;
            foreach (var condition in _winConditions.GetEntities())
            {
                if (!condition.isActive && (!condition.hasBoardId || condition.boardId.value == boardId))
                {
                    _context.CreateEntity().AddWinConditionActivate(condition);
                }
            }
            foreach (var condition in _loseConditions.GetEntities())
            {
                if (!condition.isActive)
                {
                    _context.CreateEntity().AddLoseConditionActivate(condition);
                }
            }
            var gameMode = Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode;
            if (gameMode != null)
            {
                gameMode.InitializeWinCondtions();
            }
            foreach (var e in entities)
            {
                e.isConditionsInitialize = false;
            }
        }
    }

    /// <summary>
    /// Counts down the "collect tiles" goals for each collected tile of their types and colours.
    /// </summary>
    public sealed class CollectTilesWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _winConditions;

        public CollectTilesWinConditionUpdateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _winConditions = _context.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.CollectTilesWinCondition, GameMatcher.Active));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileCollect.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.tileCollect.tileEntity != null && entity.tileCollect.tileEntity.hasTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                var tile = e.tileCollect.tileEntity.tile;
                foreach (var condition in _winConditions.GetEntities())
                {
                    var goal = condition.collectTilesWinCondition;
                    if (!condition.isCompleted && accepts(goal.tileTypes, tile.type) && accepts(goal.tileColors, tile.color))
                    {
                        _context.CreateEntity().AddWinConditionUpdate(condition, -1);
                    }
                }
            }
        }

        static bool accepts<T>(List<T> values, T value)
        {
            return values == null || values.Count == 0 || values.Contains(value) || values.Exists(v => v.ToString() == "Any");
        }
    }

    /// <summary>
    /// Counts down the "clear the top columns" goals for each top-row cell that empties (row 0
    /// is the ceiling, so the top row of tiles is row 1).
    /// </summary>
    public sealed class ClearTopColumnsWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _winConditions;

        public ClearTopColumnsWinConditionUpdateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _winConditions = _context.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.ClearColumnsWinCondition, GameMatcher.Active));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Empty.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isCell && entity.isEmpty && entity.hasBoardPosition && (int)entity.boardPosition.value.y == 1;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var condition in _winConditions.GetEntities())
            {
                if (!condition.isCompleted)
                {
                    _context.CreateEntity().AddWinConditionUpdate(condition, -entities.Count);
                }
            }
        }
    }

    /// <summary>
    /// Completes a "clear this top column" goal when the top-row cell of its column empties.
    /// </summary>
    public sealed class ClearTopColumnWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _winConditions;

        public ClearTopColumnWinConditionUpdateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _winConditions = _context.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.ClearColumnWinCondition, GameMatcher.Active));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Empty.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isCell && entity.isEmpty && entity.hasBoardPosition && (int)entity.boardPosition.value.y == 1;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var cell in entities)
            {
                foreach (var condition in _winConditions.GetEntities())
                {
                    if (!condition.isCompleted && condition.clearColumnWinCondition.columnIndex == (int)cell.boardPosition.value.x)
                    {
                        _context.CreateEntity().AddWinConditionUpdate(condition, -1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Counts down the "clean the board" goals for each board tile destroyed.
    /// </summary>
    public sealed class CleanBoardWinConditionUpdateSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;
        private readonly IGroup<GameEntity> _winConditions;

        public CleanBoardWinConditionUpdateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
            _winConditions = _context.GetGroup(GameMatcher.AllOf(GameMatcher.WinCondition, GameMatcher.CleanBoardWinCondition, GameMatcher.Active));
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TileDestroy.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            var tile = entity.tileDestroy.tileEntity;
            return tile != null && !tile.isShooterTile;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var condition in _winConditions.GetEntities())
            {
                if (!condition.isCompleted)
                {
                    _context.CreateEntity().AddWinConditionUpdate(condition, -entities.Count);
                }
            }
        }
    }

    /// <summary>
    /// Plays a condition's completed effect when the condition completes.
    /// </summary>
    public sealed class ConditionCompletedEffectSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public ConditionCompletedEffectSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.WinConditionComplete.Added(), GameMatcher.LoseConditionComplete.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                string effectId = null;
                if (e.hasWinConditionComplete && e.winConditionComplete.winConditionEntity != null && e.winConditionComplete.winConditionEntity.hasWinConditionEffectConfig)
                {
                    effectId = e.winConditionComplete.winConditionEntity.winConditionEffectConfig.completedEffectId;
                }
                else if (e.hasLoseConditionComplete && e.loseConditionComplete.loseConditionEntity != null && e.loseConditionComplete.loseConditionEntity.hasLoseConditionEffectConfig)
                {
                    effectId = e.loseConditionComplete.loseConditionEntity.loseConditionEffectConfig.completedEffectId;
                }
                if (!string.IsNullOrEmpty(effectId))
                {
                    _context.effectService.instance.CreateEffect(effectId, Vector3.zero);
                }
            }
        }
    }

    /// <summary>
    /// Takes the requested moves off the move count (never below zero).
    /// </summary>
    public sealed class RemoveMovesSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;

        public RemoveMovesSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.RemoveMove.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasRemoveMove && !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                if (_context.hasMoves)
                {
                    _context.ReplaceMoves(Mathf.Max(0, _context.moves.count - e.removeMove.count));
                }
                e.isDestroyed = true;
            }
        }
    }

    /// <summary>
    /// Moves added by tiles or the shop are shown after a delay: when it runs out the
    /// delayed-add-moves marker is removed (the HUD listens for that) and dropped.
    /// </summary>
    public sealed class AddMovesSystem : ReactiveSystem<GameEntity>
    {
        public AddMovesSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Delay.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isDelayedAddMoves && !entity.hasDelay;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.isDelayedAddMoves = false;
                e.isDestroyed = true;
            }
        }
    }

    /// <summary>
    /// The SetupConditions phase creates the level's conditions; InitializeConditions activates
    /// them. Each finishes when its command flag is cleared.
    /// </summary>
    public sealed class SetupConditionsPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameContext _gameContext;

        public SetupConditionsPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished &&
                (entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeySetupConditions) || entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyInitializeConditions));
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var command = _gameContext.CreateEntity();
            if (entities[0].phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeySetupConditions))
            {
                command.isConditionsCreate = true;
            }
            else
            {
                command.isConditionsInitialize = true;
                // The board is set up by now: its rescue tiles turn into their recipe's tile for
                // the level's first win condition (RescueTileInitializeEventSystem).
                command.isRescueTileInitialize = true;
            }
            command.isCommand = true;
        }
    }

    public sealed class SetupConditionsFinishedPhaseLogicSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameStateContext _gameStateContext;

        public SetupConditionsFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.game)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.ConditionsCreate.Removed(), GameMatcher.ConditionsInitialize.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isCommand && !entity.isConsumed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var command in entities)
            {
                command.isConsumed = true;
                command.isDestroyed = true;
            }
            if (_gameStateContext.hasCurrentPhase)
            {
                _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
            }
        }
    }
}
