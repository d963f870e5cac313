/*
 * Handles the setup-finished phase when it is activated. It makes the current gameplay game mode
 * notify that it has started, then issues the phase-finish command in the same pass, so the phase
 * ends without waiting for a game-side command.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class SetupFinishedPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;

        public SetupFinishedPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished
                        && entity.phase.id.Equals(PhaseSchema.KeySetupFinished);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            var phaseEntity = entities[0];
            
            var gameMode = Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode;
            // Runs before the finish command so the start notice goes out while this phase is
            // still current.
            gameMode.ForceNotifyStarted();

            _gameStateContext.CreatePhaseFinishCommand(phaseEntity);
        }
    }
}
