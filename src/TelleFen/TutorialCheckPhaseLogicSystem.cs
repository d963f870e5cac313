/*
 * Starts the tutorial-check phase: when a phase with the tutorial-metagame-check key is activated,
 * it creates a meta game entity. It adds the TutorialChecker flag and removes it again straight
 * away. TutorialCheckFinishPhaseLogicSystem reacts to that removal by destroying the entity and
 * finishing the phase.
 */
using Entitas;
using System.Collections.Generic;

namespace TelleFen
{
    public sealed class TutorialCheckPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly MetaGameContext _metaGameContext;
        public TutorialCheckPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _metaGameContext = contexts.metaGame;
        }


        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyTutorialMetagameCheck);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {

            GameStateEntity entity = entities[0];
            createPlaceInitializeCommand();
        }
        private void createPlaceInitializeCommand()
        {
            MetaGameEntity entity = _metaGameContext.CreateEntity();
            // The false assignment removes the flag that was just added. This remove event is the
            // trigger that the finish system collects.
            entity.isTutorialChecker = true;
            entity.isTutorialChecker = false;
        }
    }
}
