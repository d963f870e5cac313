/*
 * Handles the preload-effects phase when it is activated. Unless the game is restarting, the game
 * context's effect service preloads effects. The phase-finish command is then issued in the same
 * pass, so the phase never waits for anything else.
 */
using System.Collections.Generic;
using Entitas;
using ZalvaNexLogic;

namespace TelleFen
{
    public sealed class PreloadEffectsPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _gameStateContext;

        public PreloadEffectsPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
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
                                   && entity.phase.id.Equals(PhaseSchema.KeyPreloadEffects);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // Only the first collected entity is handled.
            var phaseEntity = entities[0];

            // On a restart, preloading is skipped, but the phase still finishes below.
            if (!_gameStateContext.isRestarting)
            {
                Contexts.sharedInstance.game.effectService.instance.PreloadEffects();
            }

            _gameStateContext.CreatePhaseFinishCommand(phaseEntity);
        }
    }
}
