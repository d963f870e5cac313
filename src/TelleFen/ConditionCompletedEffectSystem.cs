/*
 * When a win or lose condition completes, plays that condition's completed effect at the world
 * origin. The completion component points back at the condition entity, the effect id comes from
 * that entity's effect config, and the effect service on the game context creates the effect.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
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

        /// <summary>
        /// Accepts every collected entity. Execute checks hasWinConditionComplete and
        /// hasLoseConditionComplete itself, which covers an entity that has lost the component
        /// since it was collected.
        /// </summary>
        protected override bool Filter(GameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                string effectId = null;
                // Win is checked first, so an entity with both completions plays only the win
                // effect. A null condition entity, or one without an effect config, leaves
                // effectId null.
                if (e.hasWinConditionComplete && e.winConditionComplete.winConditionEntity != null && e.winConditionComplete.winConditionEntity.hasWinConditionEffectConfig)
                {
                    effectId = e.winConditionComplete.winConditionEntity.winConditionEffectConfig.completedEffectId;
                }
                else if (e.hasLoseConditionComplete && e.loseConditionComplete.loseConditionEntity != null && e.loseConditionComplete.loseConditionEntity.hasLoseConditionEffectConfig)
                {
                    effectId = e.loseConditionComplete.loseConditionEntity.loseConditionEffectConfig.completedEffectId;
                }
                // A null or empty id plays nothing, so a condition with no completed effect
                // configured is skipped.
                if (!string.IsNullOrEmpty(effectId))
                {
                    // Vector3.zero places the effect at the world origin, not at the condition or
                    // any tile.
                    _context.effectService.instance.CreateEffect(effectId, Vector3.zero);
                }
            }
        }
    }
}
