/*
 * Starts the reward-check phase: when a phase with the reward-metagame-check key is activated, it
 * creates a meta game entity. It adds the RewardChecker flag and removes it again straight away.
 * That removal is what RewardsCheckFinishPhaseLogicSystem reacts to. That system destroys the
 * entity and finishes the phase.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class RewardsCheckPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly MetaGameContext _metaGameContext;
        public RewardsCheckPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _metaGameContext = contexts.metaGame;            
        }


        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyRewardMetagameCheck);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {

            GameStateEntity entity = entities[0];
            createPlaceInitializeCommand();
        }
        private void createPlaceInitializeCommand()
        {
            MetaGameEntity entity = _metaGameContext.CreateEntity();
            // Setting the flag to true and then false produces an add and then a remove on the
            // same entity. Collectors that watch for RewardChecker being removed are triggered by
            // the second assignment.
            entity.isRewardChecker = true;
            entity.isRewardChecker = false;
        }
    }
}
