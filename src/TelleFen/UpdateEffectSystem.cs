/*
 * Reacts when the LifeTime component is removed from an entity, which ends the timed life that
 * ActivateEffect gives non-looping effects, and marks such effects Finished.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    /// <summary>
    /// An active, non-looping effect finishes when its lifetime runs out.
    /// </summary>
    public sealed class UpdateEffectSystem : ReactiveSystem<GameEntity>
    {
        public UpdateEffectSystem(Contexts contexts) : base(contexts.game)
        {
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // The trigger is removal, not addition. Filter then drops entities that are not active
            // effects, that loop, or that are already finished.
            return context.CreateCollector(GameMatcher.LifeTime.Removed());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.hasEffect && entity.isActivated && !entity.effect.loop && !entity.isFinished;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (var e in entities)
            {
                e.isFinished = true;
            }
        }
    }
}
