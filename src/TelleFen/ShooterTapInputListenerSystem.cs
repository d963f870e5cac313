/*
 * Handles tap inputs for the shooter. It consumes and destroys every tap in the batch but acts
 * only on the last one. A tap inside the dead zone cancels the aim and, when at least two balls
 * are held, requests a change to the second inventory ball. A tap outside the dead zone, above the
 * shooter and at a valid angle, creates a shoot command tagged TAP for the selected ball. Anything
 * else just cancels the aim.
 */
using Entitas;
using System.Collections.Generic;
using UnityEngine;

namespace TelleFen
{
    public sealed class ShooterTapInputListenerSystem : ReactiveSystem<InputEntity>
    {
        private readonly GameContext _gameContext;

        public ShooterTapInputListenerSystem(Contexts contexts) : base(contexts.input)
        {
            _gameContext = contexts.game;
        }

        protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context)
        {
            return context.CreateCollector(InputMatcher.TapInput);
        }

        protected override bool Filter(InputEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<InputEntity> entities)
        {
            // Execute last tap input.
            var lastTapInput = entities[entities.Count - 1];
            foreach (var entity in entities)
            {
                // Every tap, including the one acted on, is marked consumed and destroyed before
                // it is evaluated.
                entity.isConsumed = true;
                entity.isDestroyed = true;
            }

            if (isInsideCancelZone(lastTapInput.tapInput))
            {
                var shooterEntity = _gameContext.shooterEntity;
                CancelAim(false);

                if (shooterEntity != null && shooterEntity.shooterInventory != null &&
                    shooterEntity.shooterInventory.inventory != null &&
                    shooterEntity.shooterInventory.inventory.Count >= 2)
                {
                    var nextTileEntity = _gameContext.shooterEntity.shooterInventory.inventory[1];
                    _gameContext.shooterService.instance.CreateChangeShooterTile(nextTileEntity);
                }
            }
            else if (isValidAngle(lastTapInput.tapInput))
            {
                var isBelowShooterPosition = this.isBelowShooterPosition(lastTapInput.tapInput);

                // Unlike drags, taps at or below the shooter are not mirrored; they cancel the aim
                // instead.
                if (!isBelowShooterPosition)
                {
                    Vector3 shooterPosition = _gameContext.shooterEntity.position.value;
                    Contexts.sharedInstance.gameState.stats.shootType = "TAP";
                    // Uses the shooter's current selected entity, which must be set for the shot.
                    _gameContext.shooterService.instance.CreateShoot(
                        isBelowShooterPosition
                            ? (shooterPosition + (shooterPosition - lastTapInput.tapInput.position))
                            : lastTapInput.tapInput.position,
                        _gameContext.shooterEntity.selectedEntity.e);
                }
                else
                {
                    // Cancel aim
                    CancelAim(false);
                }
            }
            else
            {
                // Cancel aim
                CancelAim(false);
            }
        }


        #region TAP INPUT

        private bool isInsideCancelZone(TapInputComponent inputData)
        {
            bool returnValue = false;

            Vector3 deadZoneOffset = Contexts.sharedInstance.gameState.gameConfig.data.deadZoneOffset;
            var originPoint = _gameContext.shooterEntity.position.value + deadZoneOffset;
            // A distance equal to the deadZone radius counts as inside, so it triggers a cancel
            // and ball change rather than a shot.
            returnValue = Vector3.Distance(originPoint, inputData.position) <= getCancelZoneDistance();

            return returnValue;
        }

        private bool isBelowShooterPosition(TapInputComponent inputData)
        {
            bool returnValue = false;

            var inputY = inputData.position.y;
            var shooterPosition = _gameContext.shooterEntity.position.value;
            returnValue = shooterPosition.y >= inputY;

            return returnValue;
        }

        #endregion

        #region TAP INPUT CONTENT

        private float getCancelZoneDistance()
        {
            var returnValue = Contexts.sharedInstance.gameState.gameConfig.data.deadZone;
            return returnValue;
        }

        private bool isValidAngle(TapInputComponent inputData)
        {
            bool returnValue;

            var shooterPosition = _gameContext.shooterEntity.position.value;

            // sign points along x toward the tap's side. A tap at offset (1,2,0) makes about 63
            // degrees with that axis, so it is valid when minAimAngle is below that.
            Vector3 sign = new Vector3(Mathf.Sign(inputData.position.x - shooterPosition.x), 0, 0);
            Vector3 inputVector3 = inputData.position - shooterPosition;
            float angle = Vector3.Angle(sign, inputVector3);
            returnValue = angle > getMinAngle();

            return returnValue;
        }

        private float getMinAngle()
        {
            var returnValue = Contexts.sharedInstance.game.shooterEntity.shooter.minAimAngle;
            return returnValue;
        }

        private void CancelAim(bool show)
        {
            // Unlike the drag listener, this does not set the aim entity's isAiming flag; it only
            // asks the shooter service to cancel.
            _gameContext.shooterService.instance.CancelAim(show);
        }

        #endregion
    }
}
