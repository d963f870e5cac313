/*
 * Starts the show-goals phase when an unfinished KeyShowGoals phase entity is activated. If the
 * game config enables the goals pop-up, the gameplay mode shows the goals and the phase entity
 * gets a LifeTime of goalsPopUpTime, leaving ShowGoalsFinishedPhaseLogicSystem to finish it.
 * Otherwise the phase is finished immediately.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowGoalsPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        
        public ShowGoalsPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && 
                   !entity.isFinished && 
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShowGoals);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];
            
            if (_gameStateContext.gameConfig.data.showGoalsPopUp)
            {
                GameManagerImpl.instance.CurrentGameplayGameMode.ShowGoals();
                
                // AddLifeTime is used, not Replace, so the entity must not already carry a
                // LifeTime when this runs, or Entitas throws.
                e.AddLifeTime(_gameStateContext.gameConfig.data.goalsPopUpTime);
            }
            else
            {
                _gameStateContext.CreatePhaseFinishCommand(e);
            }
        }
    }
}
