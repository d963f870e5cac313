/*
 * Collects entities that gain CameraAdjust and marks each one consumed and destroyed, doing
 * nothing else. It and CameraAdjustSystem both react to that component and both consume it, so
 * whichever of them executes second in a frame finds the request already filtered out.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class CameraShakeSystem : ReactiveSystem<GameEntity>
    {

        public CameraShakeSystem(Contexts contexts) : base(contexts.game) { }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CameraAdjust);
        }

        protected override bool Filter(GameEntity entity)
        {
            return !(entity.isConsumed);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity e in entities)
            {
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
