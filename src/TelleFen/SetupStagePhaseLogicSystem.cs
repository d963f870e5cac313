/*
 * Drives the setup-stage phase when an unfinished game-state phase entity with id KeySetupStage
 * becomes Activated. The phase is skipped at once when the game-state context is restarting or at
 * least one game entity already has Stage. Otherwise a stage-initialize command entity is created,
 * and SetupStageFinishedPhaseLogicSystem finishes the phase after StageInitialize is removed from
 * it.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class SetupStagePhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameContext _gameContext;
        readonly GameStateContext _gameStateContext;
        /// <summary>
        /// Live group of every game entity with Stage; a count above zero means a stage already
        /// exists.
        /// </summary>
        readonly IGroup<GameEntity> _stage;
        
        public SetupStagePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameContext = contexts.game;
            _gameStateContext = contexts.gameState;
            _stage = _gameContext.GetGroup(GameMatcher.AllOf(
                                    GameMatcher.Stage
                                ));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase &&
                   !entity.isFinished &&
                   entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeySetupStage);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var e = entities[0];
            
            // Example: not restarting and two Stage entities present gives a count of 2 > 0, so
            // the phase finishes without creating a new stage.
            if (_gameStateContext.isRestarting || (_stage != null && _stage.count > 0))
            {
                _gameStateContext.CreatePhaseFinishCommand(
                    Contexts.sharedInstance.gameState.currentPhase.entity
                );
            }
            else
            {
                createStageInitializeCommand();
            }
        }
        
        
        
        /// <summary>
        /// Creates a game entity flagged StageInitialize and Command; removal of StageInitialize
        /// from it is what lets the finished system close the phase.
        /// </summary>
        private void createStageInitializeCommand()
        {
            var eCmd = _gameContext.CreateEntity();
            eCmd.isStageInitialize = true;
            eCmd.isCommand = true;
        }
    }
}
