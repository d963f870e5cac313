/*
 * Marks each newly activated phase entity finished at once, whatever its phase id. It sets the
 * flag directly rather than issuing a phase-finish command, so nothing here flags the entity
 * destroyed. It makes no game call and creates no command.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    public sealed class PhaseLogicSystemTemplate : ReactiveSystem<GameStateEntity>
    {
        public PhaseLogicSystemTemplate(Contexts contexts) : base(contexts.gameState)
        {

        }

        protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context)
        {
            return context.CreateCollector(GameStateMatcher.Activated.Added());
        }

        protected override bool Filter(GameStateEntity entity)
        {
            return entity.hasPhase && !entity.isFinished;
        }

        protected override void Execute(List<GameStateEntity> entities)
        {
            foreach (var e in entities)
            {
                e.isFinished = true;
            }
        }
    }
}
