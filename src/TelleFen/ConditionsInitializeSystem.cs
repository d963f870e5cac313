/*
 * When the ConditionsInitialize flag is set, requests activation of the inactive win conditions
 * that belong to the current board and of every inactive lose condition. It then lets the current
 * gameplay game mode initialize its win conditions and clears the flag. The two groups are built
 * once in the constructor, and GetEntities reads their members at the time Execute runs.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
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
            // Without a CurrentLevelBoard the id is null. Then only win conditions with no
            // BoardId, or with a null BoardId value, pass the check below.
            string boardId = _context.hasCurrentLevelBoard ? _context.currentLevelBoard.currentBoardId : null;
            foreach (var condition in _winConditions.GetEntities())
            {
                // A win condition with no BoardId applies to any board, and one with a BoardId
                // applies only to the current board. Conditions already marked active are skipped.
                if (!condition.isActive && (!condition.hasBoardId || condition.boardId.value == boardId))
                {
                    _context.CreateEntity().AddWinConditionActivate(condition);
                }
            }
            foreach (var condition in _loseConditions.GetEntities())
            {
                // Lose conditions are not filtered by board: each inactive one gets an activate
                // request.
                if (!condition.isActive)
                {
                    _context.CreateEntity().AddLoseConditionActivate(condition);
                }
            }
            // This step is skipped when no gameplay game mode is set.
            var gameMode = Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode;
            if (gameMode != null)
            {
                gameMode.InitializeWinCondtions();
            }
            // Clearing the flag lets the collector react again the next time the flag is set.
            foreach (var e in entities)
            {
                e.isConditionsInitialize = false;
            }
        }
    }
}
