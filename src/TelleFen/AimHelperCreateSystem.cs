/*
 * Creates or destroys the aim helper when an aim entity starts or stops aiming. Starting builds
 * the helper through the shooter service, with a radius from the game config and a range from the
 * shooter's selected tile. Stopping flags any existing helper for destruction.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;
using TelleFen;

namespace TelleFen
{
    [DontGenerate]
    public sealed class AimHelperCreateSystem : ReactiveSystem<GameEntity>
    {

        #region private fields

        private readonly GameContext _context;

        #endregion
        

        #region constructor

        public AimHelperCreateSystem(Contexts contexts) : base(contexts.game)
        {
            _context = contexts.game;
        }

        #endregion


        #region ReactiveSystem methods

        protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context)
        {
            // Both adding and removing Aiming trigger this system, so Execute sees the entity in
            // either state and branches on isAiming.
            return context.CreateCollector(GameMatcher.Aiming.AddedOrRemoved());
        }

        protected override bool Filter(GameEntity entity)
        {
            return entity.isAim;
        }

        protected override void Execute(List<GameEntity> entities)
        {
            foreach (GameEntity entity in entities)
            {
                if (entity.isAiming)
                {
                    // The helper starts at the origin with no target and a zero vector; the update
                    // system moves it later.
                    _context.shooterService.instance.CreateAimHelper(Vector3.zero, GetShooterTileRadius(), GetShooterTileRange(), null, Vector2.zero);
                }
                else if (_context.aimHelperEntity != null)
                {
                    _context.aimHelperEntity.isDestroyed = true;
                }
            }
        }

        private float GetShooterTileRadius()
        {
            return Contexts.sharedInstance.gameState.gameConfig.data.shooterDetectorRadious;
        }

        private int GetShooterTileRange()
        {
            // The range falls back to 0 when there is no shooter or no selected entity, or when
            // the selected entity has no Range component.
            int retValue = 0;
            GameEntity shooterEntity = Contexts.sharedInstance.game.shooterEntity;
            if (shooterEntity != null && shooterEntity.hasSelectedEntity && shooterEntity.selectedEntity.e != null && shooterEntity.selectedEntity.e.hasRange)
            {
                retValue = (int)shooterEntity.selectedEntity.e.range.value;
            }
            return retValue;
        }

        #endregion
    }
}
