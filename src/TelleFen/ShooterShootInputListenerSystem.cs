/*
 * Turns drag-release shoot inputs from the input context into shoot commands in the game context.
 * For each unconsumed input it checks two things: that the point lies outside the dead zone around
 * the shooter, and that its angle from the horizontal exceeds the shooter's minimum. If both hold,
 * it picks a target, selects the first inventory ball when none is selected, and creates a shoot
 * command tagged DRAG. Otherwise it cancels the aim. Every input is consumed and destroyed
 * whatever the outcome.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class ShooterShootInputListenerSystem : ReactiveSystem<InputEntity>
    {
        private readonly GameContext _gameContext;
        
        public ShooterShootInputListenerSystem(Contexts contexts) : base(contexts.input)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context)
        {
            return context.CreateCollector(InputMatcher.ShootInput);
        }

        protected override bool Filter(InputEntity entity)
        {
            // Skips inputs already consumed by another listener.
            return !entity.isConsumed;
        }

        protected override void Execute(List<InputEntity> entities)
        {
            foreach (var entity in entities)
            {
                // An entity collected for ShootInput may have lost the component before Execute
                // runs; such an entity is only consumed and destroyed.
                if (entity.hasShootInput)
                {
                    var isInsideCancelZone = this.isInsideCancelZone(entity.shootInput);
                    var isValidAngle = this.isValidAngle(entity.shootInput);
                    var isBelowShooterPosition = this.isBelowShooterPosition(entity.shootInput);

                    if (!isInsideCancelZone && isValidAngle)
                    {
                        Vector3 shooterPosition = _gameContext.shooterEntity.position.value;
                        // A point at or below the shooter is mirrored through the shooter
                        // position. For example, shooter (0,0,0) and input (1,-2,0) give target
                        // (-1,2,0), so dragging downward aims upward.
                        Vector3 targetPosition = isBelowShooterPosition ? 
                            (shooterPosition + (shooterPosition - entity.shootInput.position)) : 
                            entity.shootInput.position;

                        if (!_gameContext.shooterEntity.hasSelectedEntity)
                        {
                            // Falls back to the first inventory ball, which requires at least one
                            // ball in the inventory.
                            _gameContext.shooterEntity.Select(_gameContext.shooterEntity.shooterInventory.inventory[0]);
                        }
                        shoot(targetPosition, _gameContext.shooterEntity.selectedEntity.e);
                    }
                    else
                    {
                        // Cancel aim
                        showAim(false);
                    }
                }
            
                entity.isConsumed = true;
                entity.isDestroyed = true;
            }
        }

        private void shoot(Vector3 position, GameEntity entity)
        {
            // Records the shoot type on the shared game-state stats before the shoot command is
            // created.
            Contexts.sharedInstance.gameState.stats.shootType = "DRAG";
            _gameContext.shooterService.instance.CreateShoot(position, entity);
        }
        
        #region AIM LOGIC

        private void showAim(bool show)
        {
            var aimEntity = getAimEntity();
            if (aimEntity != null)
            {
                // The aim entity's isAiming flag is set first, then the shooter service is asked
                // to cancel the aim.
                aimEntity.isAiming = show;
                _gameContext.shooterService.instance.CancelAim(show);
            }
            else
            {
                Debug.LogWarning("[" + GetType().Name + "] NULL Aim entity.");
            }
        }

        private GameEntity getAimEntity()
        {
            // The aim entity is whatever is attached to the shooter. It is null when nothing is
            // attached, in which case showAim only logs a warning.
            var returnVal = _gameContext.shooterEntity.hasAttached ? _gameContext.shooterEntity.attached.entity : null;
            return returnVal;
        }

        private bool isInsideCancelZone(ShootInputComponent inputData)
        {
            bool returnValue = false;

            // The dead-zone centre is the shooter position shifted by the configured
            // deadZoneOffset.
            var originPoint = _gameContext.shooterEntity.position.value + Contexts.sharedInstance.gameState
                                  .gameConfig.data.deadZoneOffset;
            // A distance equal to the radius counts as inside; for example, deadZone 1 and
            // distance exactly 1 cancels the shot.
            returnValue = Vector3.Distance(originPoint, inputData.position) <= getCancelZoneDistance();

            return returnValue;
        }

        private bool isBelowShooterPosition(ShootInputComponent inputData)
        {
            bool returnValue = false;

            var inputY = inputData.position.y;
            var shooterPosition = _gameContext.shooterEntity.position.value;
            // Equal heights count as below, so a point level with the shooter is mirrored.
            returnValue = shooterPosition.y >= inputY;

            return returnValue;
        }

        private float getCancelZoneDistance()
        {
            var returnValue = Contexts.sharedInstance.gameState.gameConfig.data.deadZone;
            return returnValue;
        }

        private bool isValidAngle(ShootInputComponent inputData)
        {
            bool returnValue;

            var shooterPosition = _gameContext.shooterEntity.position.value;

            // sign is a unit x axis pointing to the input's side. Mathf.Sign returns 1 for zero,
            // so an input straight above uses +x.
            Vector3 sign = new Vector3(Mathf.Sign(inputData.position.x - shooterPosition.x), 0, 0);
            Vector3 inputVector3 = inputData.position - shooterPosition;
            // Because the axis points to the input's side, the angle runs from 0 (flat) to 90
            // (straight up or down). For example, input offset (1,1,0) gives 45, which is valid
            // only if minAimAngle is below 45.
            float angle = Vector3.Angle(sign, inputVector3);
            returnValue = angle > getMinAngle();

            return returnValue;
        }

        private float getMinAngle()
        {
            // Read through Contexts.sharedInstance rather than the contexts passed to the
            // constructor.
            var returnValue = Contexts.sharedInstance.game.shooterEntity.shooter.minAimAngle;
            return returnValue;
        }

        #endregion
    }
}
