/*
 * Reacts to an initialize request by queueing a first camera fit. When a camera exists and the
 * shooter entity has a view, it creates a CameraAdjust entity with teleport false, which
 * CameraAdjustSystem then handles; otherwise it logs a warning.
 */
using System.Collections.Generic;
using Entitas;
using UnityEngine;

namespace TelleFen
{
    public sealed class CameraInitializeSystem : ReactiveSystem<GameEntity>
    {
        private readonly GameContext _context;

        //==============================================================================================================

        public CameraInitializeSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        //==============================================================================================================

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            return context.CreateCollector(GameMatcher.CameraInitialize);
        }

        //==============================================================================================================

        protected override bool Filter(GameEntity entity)
        {
            return !(entity.isConsumed);
        }

        //==============================================================================================================

        protected override void Execute(List<GameEntity> entities)
        {
            // Only the first request in a batch is read and cleared.
            GameEntity e = entities[0];

            if(_context.hasCamera && _context.shooterEntity != null && _context.shooterEntity.hasView)
            {
                GameEntity ev = _context.CreateEntity();
                ev.AddCameraAdjust(false);
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] There is no camera to initialize.");
            }

            // Clearing the flag removes the CameraInitialize component without destroying the
            // entity, so setting it true again later re-triggers this system.
            e.isCameraInitialize = false;
        }
    }
}
