/*
 * Handles TurnFinish commands against the unique Turn component. A finish whose id and count both
 * match the current turn first ends that turn's current phase through the phase service. The loop
 * below then finishes the tagged phase entities. Each command entity is flagged destroyed
 * afterwards.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class TurnFinishSystem : ReactiveSystem<GameStateEntity>
    {
        private readonly GameStateContext _context;
        private readonly IGroup<GameStateEntity> _turnPhases;

        public TurnFinishSystem(Contexts contexts)
            : base(contexts.gameState)
        {
            _context = contexts.gameState;
            // Live group of every gameState entity with a Phase component, kept current by the
            // context and searched by turn id below.
            _turnPhases = _context.GetGroup(GameStateMatcher.AllOf(GameStateMatcher.Phase));
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.TurnFinish.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return true;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                if (_context.turn.id.Equals(e.turnFinish.turnId) && _context.turn.count.Equals(e.turnFinish.count))
                {
                    finishCurrentPhase(e);
                }

                // For example, with the current turn t1 at count 3: finish (t1, 3) ends the
                // current phase and then its phases; (t1, 2) is stale and does nothing; (t2, any
                // count) skips the first step but still finishes phases tagged t2.
                bool staleFinish = _context.turn.id.Equals(e.turnFinish.turnId) && !_context.turn.count.Equals(e.turnFinish.count);
                if (!staleFinish && _turnPhases != null && _turnPhases.count > 0)
                {
                    // Unless the finish is for an earlier count of the active turn, every phase entity tagged with the turn id is finished.
                    foreach (var phaseEntity in _turnPhases)
                    {
                        if (phaseEntity != null && phaseEntity.phase.turnId.Equals(e.turnFinish.turnId))
                        {
                            _context.phaseService.instance.FinishPhase(phaseEntity);
                        }
                    }
                }

                e.isDestroyed = true;
            }
        }

        private void finishCurrentPhase(GameStateEntity turnEntity)
        {
            _context.phaseService.instance.FinishCurrentPhase(turnEntity.turnFinish.turnId);
        }
    }
}
