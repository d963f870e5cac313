/*
 * Turns phase-start command entities into phases. The phase service builds a phase entity for the
 * requested id, and the game-state context records it as the current phase. The phase is activated
 * at once unless its schema gives a positive start delay; delayed phases are activated by
 * PhaseStartedSystem when their Delay is removed. The command is always flagged destroyed.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class PhaseStartSystem : ReactiveSystem<GameStateEntity>
    {
        readonly GameStateContext _context;

        public PhaseStartSystem(Contexts contexts) : base(contexts.gameState)
        {
            _context = contexts.gameState;
        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.PhaseStart.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                var id = e.phaseStart.phaseId;
                var phaseEntity = _context.phaseService.instance.CreatePhaseEntity(id);
                // When the service returns null, the current phase is left unchanged and only the
                // command is destroyed.
                if (phaseEntity != null)
                {
                    // This is recorded before activation because the completion systems finish
                    // currentPhase.entity, so it must already point at this phase.
                    _context.ReplaceCurrentPhase(id, phaseEntity);
                    setDelay(phaseEntity);
                    if (!phaseEntity.hasDelay)
                    {
                        _context.CreatePhaseActivateCommand(phaseEntity);
                    }
                }

                e.isDestroyed = true;
            }
        }

        void setDelay(GameStateEntity entity)
        {
            // Only a positive startDelay adds a Delay. For example, 1.5 adds Delay(1.5), while 0
            // or a negative value adds none and Execute activates the phase at once. Replace is
            // used when a Delay already exists, because Entitas rejects adding the same component
            // twice.
            if(entity.hasPhase && !string.IsNullOrEmpty(entity.phase.id))
            {
                var delay = 0f;
                if (entity.phase.startDelay > 0)
                {
                    delay = entity.phase.startDelay;
                }
                    
                if (delay > 0)
                {
                    if (entity.hasDelay)
                    {
                        entity.ReplaceDelay(delay);
                    } else {
                        entity.AddDelay(delay);
                    }
                }
            }
        }
    }
}
