/*
 * Activates phases whose start delay has run out. When a Delay component is removed from a phase
 * entity that is neither finished nor already activated, a phase-activate command is created for
 * it. This completes the delayed path that PhaseStartSystem leaves open.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class PhaseStartedSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _context;

        public PhaseStartedSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Delay.Removed());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            // The isActivated check stops a phase from being activated a second time if a Delay is
            // removed after activation.
            return entity.hasPhase && !entity.isFinished && !entity.isActivated;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                _context.CreatePhaseActivateCommand(e);
            }
        }
    }
}
