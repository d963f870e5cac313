/*
 * Handles the reset-blackboard phase: when the phase is activated, it resets the shared Blackboard
 * and immediately finishes the phase. The reset comes first, so later phases start from the reset
 * data.
 */
using Entitas;
using TelleFen;
using System.Collections.Generic;

namespace Priravex.BSM
{
    public sealed class ResetBlackboardPhaseLogicSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _gameStateContext;
        public ResetBlackboardPhaseLogicSystem(Contexts contexts) : base(contexts.gameState)
        {
            _gameStateContext = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished && entity.phase.id.Equals(ZalvaNexLogic.PhaseSchema.KeyResetBlackboard);
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            // Reset runs on every activation of this phase, with no condition.
            Blackboard.instance.Reset();
            _gameStateContext.CreatePhaseFinishCommand(_gameStateContext.currentPhase.entity);
        }
    }
}
