/*
 * Collects entities as Finished is added and sets the Destroyed flag on each one that passes the
 * filter.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// A finished effect is destroyed with its view.
    /// </summary>
    public sealed class FinishEffectSystem : ReactiveSystem<GameEntity>
    {
        public FinishEffectSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.Finished.Added());
        }

        protected override bool Filter(GameEntity entity)
        {
            // Entities without an Effect component are ignored even when they carry Finished, and
            // entities already marked Destroyed are skipped.
            return entity.hasEffect && !entity.isDestroyed;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.isDestroyed = true;
            }
        }
    }
}
