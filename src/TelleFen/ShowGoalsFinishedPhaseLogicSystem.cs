/*
 * Finishes the show-goals phase after its pop-up timer runs out. ShowGoalsPhaseLogicSystem gives
 * the phase entity a LifeTime, and when that LifeTime is removed, this system finishes the entity
 * if it is still an unfinished KeyShowGoals phase.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowGoalsFinishedPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        
        public ShowGoalsFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.LifeTime.Removed());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            // The no-LifeTime check drops an entity that regained a LifeTime between the removal
            // and this system's run.
            return entity.hasPhase && 
                   !entity.hasLifeTime &&
                   !entity.isFinished && 
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShowGoals);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];
            
            if (!e.hasLifeTime)
            {
                // The collected phase entity itself is finished, not the context's current phase.
                _gameStateContext.CreatePhaseFinishCommand(e);
            }
        }
    }
}
