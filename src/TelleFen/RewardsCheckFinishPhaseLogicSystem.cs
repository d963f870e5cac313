/*
 * Filter accepts every entity. Execute consumes and destroys the first collected entity and then
 * issues the finish command for the current phase.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    /// <summary>
    /// Ends the reward-check phase with a phase finish command when the reward checker flag is
    /// removed.
    /// </summary>
    public sealed class RewardsCheckFinishPhaseLogicSystem : ReactiveSystem<MetaGameEntity>
    {
        readonly GameStateContext _gameStateContext;
        public RewardsCheckFinishPhaseLogicSystem(Contexts contexts) : base(contexts.metaGame)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<MetaGameEntity> GetTrigger(IContext<MetaGameEntity> context)
        {
            return context.CreateCollector(MetaGameMatcher.RewardChecker.Removed());
        }

        protected override bool Filter(MetaGameEntity entity)
        {
            return true;
        }

        protected override void Execute(List<MetaGameEntity> entities)
        {
            // Entitas calls Execute only with collected entities, so index 0 exists. Any other
            // collected entities are left alive.
            var entity = entities[0];           
            entity.isConsumed = true;
            entity.isDestroyed = true;
            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
