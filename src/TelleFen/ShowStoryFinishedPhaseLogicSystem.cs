/*
 * Finishes the show-story phase when FinishShowStoryPhase is added to a game-state entity whose
 * phase id is KeyShowStory, passing that entity to CreatePhaseFinishCommand.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowStoryFinishedPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        
        public ShowStoryFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.FinishShowStoryPhase.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            // The flag on entities of other phases is ignored, and there is no isFinished check
            // here.
            return entity.hasPhase && 
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShowStory);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // Only the first collected entity is finished; Execute runs only with a non-empty
            // list.
            var e = entities[0];
            
            _gameStateContext.CreatePhaseFinishCommand(e);
        }
    }
}
