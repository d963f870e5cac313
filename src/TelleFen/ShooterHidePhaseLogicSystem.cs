/*
 * Runs the shooter-hide phase in a single step when an unfinished phase entity with id
 * KeyShooterHide is activated. It deactivates the shooter's view instance if the game context has
 * a shooter, tells the current gameplay mode to hide the shooter, and finishes the phase in the
 * same Execute call without waiting on any timer.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class ShooterHidePhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;
        readonly GameContext _gameContext;
        
        public ShooterHidePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
            _gameContext = contexts.game;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && 
                   !entity.isFinished &&
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyShooterHide);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];

            // The view is touched only when a shooter exists, but the game-mode hide call below
            // runs regardless.
            if (_gameContext.hasShooter)
            {
                _gameContext.shooterEntity.view.instance.Active = false;
            }
            
            GameManagerImpl.instance.CurrentGameplayGameMode.ShowShooter(false);
            
            // The collected phase entity itself is passed to the finish command.
            _gameStateContext.CreatePhaseFinishCommand(e);
        }
    }
}
