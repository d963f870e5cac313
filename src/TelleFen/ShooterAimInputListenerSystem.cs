/*
 * Turns aim input entities into aim requests. For each unconsumed input with AimInput, it asks the
 * shooter service to aim at the input position and tells it whether to show the aim, then consumes
 * and destroys the input.
 */
using System.Collections.Generic;
using UnityEngine;
using Entitas;
using UnityEngine.Assertions;
using TelleFen;

namespace TelleFen
{
    public sealed class ShooterAimInputListenerSystem : ReactiveSystem<InputEntity>
    {
        #region private fields
        private readonly GameContext _gameContext;
        #endregion


        #region constructor
        public ShooterAimInputListenerSystem(Contexts contexts) : base(contexts.input)
        {
            _gameContext = contexts.game;
        }
        #endregion


        #region ReactiveSystem methods
        protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context)
        {
            return context.CreateCollector(InputMatcher.AimInput.Added());
        }

        protected override bool Filter(InputEntity entity)
        {
            return !entity.isConsumed;
        }

        protected override void Execute(List<InputEntity> entities)
        {
            foreach (InputEntity entity in entities)
            {
                if(entity.hasAimInput)
                {
                    bool showAim = isBelowShooterPosition(entity.aimInput);
                    _gameContext.shooterService.instance.ShooterAim(entity.aimInput.position, showAim);
                }

                entity.isConsumed = true;
                entity.isDestroyed = true;
            }
        }

        private bool isBelowShooterPosition(AimInputComponent inputData)
        {
            bool retValue = false;

            float inputY = inputData.position.y;
            Vector3 shooterPosition = this._gameContext.shooterEntity.position.value;
            // The aim is shown only when the input is at or below the shooter's height. For
            // example, with the shooter at y = -4, an input at y = -5 or -4 shows it and an input
            // at y = 0 does not.
            retValue = shooterPosition.y >= inputY;

            return retValue;
        }
        #endregion
    }
}
