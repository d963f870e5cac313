/*
 * While bound, listens to the booster-used and power-up-used events of PlayerManagerImpl. Each use
 * adds one to the matching category, which moves every active mission of that category and steps
 * its incremental achievements by one.
 */
using System.Collections.Generic;
using ZalvaNex;
using BSF = TelleFen;

namespace Priravex.BSM
{
    /// <summary>
    /// Counts the boosters and power-ups used for use-booster and use-power-up missions.
    /// </summary>
    public class MissionUseBoosterPowerUpProgressionController : MissionProgressionController
    {
        public string boosterTypeId = MissionCategorySchema.KeyUseBooster;
        public string powerUpTypeId = MissionCategorySchema.KeyUsePowerUp;

        protected override void BindEvents()
        {
            base.BindEvents();
            PlayerManagerImpl.OnBoosterUsed += HandleOnBoosterUsed;
            PlayerManagerImpl.OnPowerUpUsed += HandleOnPowerUpUsed;
        }

        /// <summary>
        /// Handlers are removed in the same pairs BindEvents added, so a component bound again
        /// after this does not count each use twice.
        /// </summary>
        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            PlayerManagerImpl.OnBoosterUsed -= HandleOnBoosterUsed;
            PlayerManagerImpl.OnPowerUpUsed -= HandleOnPowerUpUsed;
        }

        protected void HandleOnBoosterUsed()
        {
            AddProgressionOfType(boosterTypeId, 1);
        }

        protected void HandleOnPowerUpUsed()
        {
            AddProgressionOfType(powerUpTypeId, 1);
        }
    }
}
