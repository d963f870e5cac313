/*
 * Finishes the show-level-tutorial phase on either of two signals: the phase entity losing its
 * LifeTime (set by ShowLevelTutorialPhaseLogicSystem for auto-hiding tutorials), or the
 * FinishShowTutorialPhase flag being added. Either way, the collected KeyShowLevelTutorial phase
 * entity is passed to CreatePhaseFinishCommand.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowLevelTutorialFinishedPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        
        public ShowLevelTutorialFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            // Both triggers feed one collector, so an entity hit by both in the same frame is
            // collected once.
            return context.CreateCollector(GameStateMatcher.LifeTime.Removed(),
                                           GameStateMatcher.FinishShowTutorialPhase.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && 
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShowLevelTutorial);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];
            
            _gameStateContext.CreatePhaseFinishCommand(e);
        }
    }
}
