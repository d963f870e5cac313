/*
 * Handles camera adjust requests. For each unconsumed CameraAdjust entity collected, it asks the
 * registered camera service to fit the camera to the board, passing along the request's teleport
 * flag; with no camera it only logs a warning. Each request is then marked consumed and destroyed
 * whether or not a camera existed, so it is used only once.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class CameraAdjustSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        //==============================================================================================================

        public CameraAdjustSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        //==============================================================================================================

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CameraAdjust);
        }

        //==============================================================================================================

        protected override bool Filter(GameEntity entity)
        {
            return !(entity.isConsumed);
        }

        //==============================================================================================================

        protected override void Execute(List<GameEntity> entities)
        {
            foreach(GameEntity e in entities)
            {
                if(_context.hasCamera)
                {
                    // The controller and the view both come from the unique camera entity, which
                    // must also carry a View component for this call.
                    _context.cameraService.instance.AdjustCamera(_context.camera.instance, _context.cameraEntity.view.instance, e.cameraAdjust.teleport);
                }
                else
                {
                    Debug.LogWarning("[" + GetType().Name + "] There is no camera to Adjust.");
                }

                // Consumed stops any later Filter from accepting the entity, and destroyed marks
                // it for removal.
                e.isConsumed = true;
                e.isDestroyed = true;
            }
        }
    }
}
