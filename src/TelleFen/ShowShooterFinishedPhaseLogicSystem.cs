/*
 * Closes the shooter-show phase when LifeTime is removed from an unfinished KeyShooterShow phase
 * entity; that is the 0.5 LifeTime ShooterShowPhaseLogicSystem adds. It finishes the context's
 * current phase entity rather than the collected one.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShowShooterFinishedPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        
        public ShowShooterFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.LifeTime.Removed());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            // The id checked is KeyShooterShow, which pairs this system with
            // ShooterShowPhaseLogicSystem.
            return entity.hasPhase && 
                   !entity.isFinished && 
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShooterShow);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            _gameStateContext.CreatePhaseFinishCommand(
                _gameStateContext.currentPhase.entity
            );
        }
    }
}
