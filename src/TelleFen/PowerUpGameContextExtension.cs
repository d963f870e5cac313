using System.Collections.Generic;
using Entitas;
using Priravex.Common;

namespace TelleFen
{
    /// <summary>
    /// PowerUp context extensions. PowerUp entity factory
    /// </summary>
    public static class PowerUpGameContextExtension
    {
        /// <summary>
        /// Creates a PowerUp entity
        /// </summary>
        /// <returns>PowerUp entity.</returns>
        public static GameEntity CreatePowerUp(this GameContext context, PowerUpData data)
        {
            // Plain power-ups start unselected and carry only the type and the tile id from the
            // data. They have no capacity or charge components.
            var entity = context.CreateEntity();
            entity.AddPowerUp(data.type, data.tileId);
            entity.isSelected = false;

            return entity;
        }

        /// <summary>
        /// Creates a rechargable PowerUp entity
        /// </summary>
        /// <returns>Rechargable PowerUp entity.</returns>
        public static GameEntity CreateRechargablePowerUp(this GameContext context, string id, PowerUpType type, float capacity, float chargeAmount, List<string> tiles)
        {
            // The id passed here is stored as the power-up tile id. CollectPowerUpSystem later
            // activates the power-up with that value.
            var entity = context.CreateEntity();
            entity.AddPowerUp(type, id);
            entity.isSelected = false;
            entity.isRechargablePowerUp = true;
            entity.AddPowerUpCapacity(capacity);
            entity.AddRechargableRule(tiles, chargeAmount);
            // Charge always starts at zero. The entity fills toward capacity as tiles listed in
            // the rule are collected.
            entity.AddChargeAmount(0);

            return entity;
        }

        /// <summary>
        /// Creates powerUp aim helper entity
        /// </summary>
        /// <returns>PowerUp aim helper entity.</returns>
        public static GameEntity CreatePowerUpAimHelper(this GameContext context,
            IViewController view,
            UnityEngine.Vector3 position)
        {
            var entity = context.CreateEntity();
            // The view is cast to UnityViewController, so any other IViewController implementation
            // throws here.
            var aimHelper = UnityEngine.Object.Instantiate((UnityViewController)view);

            entity.AddView(aimHelper);
            // InitializeView is called on the aimHelper clone that is bound to the entity.
            ((IViewController)aimHelper).InitializeView(Contexts.sharedInstance, entity);
            entity.isPowerUpAimHelper = true;
            entity.AddPosition(position);
            entity.isVisible = true;

            return entity;
        }
    }
}
