/*
 * Links arrival to stopping. When an entity with a Camera component gains TargetReached, it is
 * flagged CameraMoveFinish, which CameraMoveFinishSystem turns into clearing isMovable.
 * TargetReached itself is left on the entity.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class CameraTargetReachedSystem : ReactiveSystem<GameEntity>
    {

        public CameraTargetReachedSystem(Contexts contexts) : base(contexts.game) { }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.TargetReached);
        }

        protected override bool Filter(GameEntity entity)
        {
            return !(entity.isConsumed) && entity.hasCamera;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity e in entities)
            {
                e.isCameraMoveFinish = true;   
            }
        }
    }
}
