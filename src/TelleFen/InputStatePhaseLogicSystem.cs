using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    /// <summary>
    /// The InputEnable and InputDisable phases switch the player's input on or off, the InitHUD
    /// phase sets the HUD up; each finishes at once. WaitForMove awaits the player's move, so it
    /// switches input on too (the shot switches it off) and is left to its own logic.
    /// </summary>
    public sealed class InputStatePhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;

        public InputStatePhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished &&
                (entity.phase.id.Equals(PhaseSchema.KeyInputEnable) || entity.phase.id.Equals(PhaseSchema.KeyInputDisable) ||
                 entity.phase.id.Equals(PhaseSchema.KeyInitHUD) || entity.phase.id.Equals(PhaseSchema.KeyWaitForMove));
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var phase in entities)
            {
                if (phase.phase.id.Equals(PhaseSchema.KeyWaitForMove))
                {
                    _gameStateContext.ChangeInputState(true);
                    continue;
                }
                if (phase.phase.id.Equals(PhaseSchema.KeyInitHUD))
                {
                    var gameMode = Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode;
                    if (gameMode != null)
                    {
                        gameMode.InitHUD();
                    }
                }
                else
                {
                    _gameStateContext.ChangeInputState(phase.phase.id.Equals(PhaseSchema.KeyInputEnable));
                }
                _gameStateContext.CreatePhaseFinishCommand(phase);
            }
        }
    }
}
