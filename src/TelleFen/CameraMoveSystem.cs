/*
 * Carries out camera move requests. Each unconsumed CameraMove entity's position, speed, offset
 * and teleport flag go to the camera service's MoveCamera for the camera entity's view; the
 * request is then consumed and destroyed.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

/// <summary>
/// Camera Move system.
/// </summary>
namespace TelleFen
{
    public sealed class CameraMoveSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        public CameraMoveSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CameraMove);
        }

        protected override bool Filter(GameEntity entity)
        {
            return !(entity.isConsumed);
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity e in entities)
            {
                if (_context.hasCamera)
                {
                    // When teleport is true, the service gives the camera entity a target and
                    // velocity and marks it movable; when it is false, the service sets the view
                    // position directly.
                    _context.cameraService.instance.MoveCamera(_context.cameraEntity.view.instance, e.cameraMove.position,
                        e.cameraMove.speed, e.cameraMove.offset, e.cameraMove.teleport);
                }
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] There is no camera to Move.");
                }

                // Runs even when no camera exists, so a request is never retried.
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
