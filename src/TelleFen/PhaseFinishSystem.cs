/*
 * Turns phase-finish command entities into finished phases. The referenced phase entity is marked
 * finished and flagged destroyed. The command entity is flagged destroyed too, even when its
 * reference is null.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class PhaseFinishSystem : ReactiveSystem<GameStateEntity>
    {
        public PhaseFinishSystem(Contexts contexts) : base(contexts.gameState)
        {

        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.PhaseFinish.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return !entity.isDestroyed;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                var phaseEntity = e.phaseFinish.phaseEntity;
                
                if (phaseEntity != null)
                {
                    // The phase logic systems and PhaseStartedSystem skip finished phases in their
                    // filters, so this flag keeps them from acting on the entity again.
                    phaseEntity.isFinished = true;
                    phaseEntity.isDestroyed = true;
                }

                e.isDestroyed = true;
            }
        }
    }
}
