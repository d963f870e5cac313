/*
 * Ends camera movement. When CameraMoveFinish is added to an entity that also has a Camera
 * component, it clears isMovable, undoing the flag the camera service's MoveCamera sets for a
 * targeted move.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class CameraMoveFinishSystem : ReactiveSystem<GameEntity>
    {

        public CameraMoveFinishSystem(Contexts contexts) : base(contexts.game) { }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CameraMoveFinish);
        }

        protected override bool Filter(GameEntity entity)
        {
            // Entities without a Camera component are ignored even if they gain CameraMoveFinish.
            return !(entity.isConsumed) && entity.hasCamera;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity e in entities)
            {
                e.isMovable = false;
            }
        }
    }
}
