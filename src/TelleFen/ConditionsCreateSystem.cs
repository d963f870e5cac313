/*
 * Turns the level's configured win and lose conditions into create requests, one new entity per
 * condition, each tagged with the level's first board id. It runs when a ConditionsCreate flag is
 * set or a LevelConfig is added. The collected entities only have their flag cleared; all data is
 * read from the level entity on the context.
 */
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
            // An entity collected for ConditionsCreate can lose the flag before Execute runs;
            // hasLevelConfig keeps LevelConfig entities in. Execute does the same work however
            // many entities pass.
            return entity.isConditionsCreate || entity.hasLevelConfig;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            // The requests come from the level entity, not from each trigger, so one Execute
            // creates them once even when both triggers fired.
            var level = _context.levelEntity;
            if (level != null && level.hasLevelConfig)
            {
                // Every condition gets the first board id. For example, boardIds ["b1","b2"] gives
                // "b1". A null or empty list gives an empty string.
                string boardId = level.level.boardIds != null && level.level.boardIds.Count > 0 ? level.level.boardIds[0] : string.Empty;
                if (level.levelConfig.winConditions != null)
                {
                    foreach (var condition in level.levelConfig.winConditions)
                    {
                        // Entries are not de-duplicated: a condition listed twice in the config
                        // produces two create requests.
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
            // The flag is cleared even when the level had no config, so such a request is dropped
            // rather than retried. On LevelConfig entities the flag is already false.
            foreach (var e in entities)
            {
                e.isConditionsCreate = false;
            }
        }
    }
}
