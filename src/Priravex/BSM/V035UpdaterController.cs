/*
 * Migrates a save to the running build. Saves marked 0.3.4 are upgraded and saves marked 0.3.6 are
 * downgraded, both by rerunning the level, booster and power-up repairs. Any other version is only
 * restamped by the closing SetVersion.
 */
using System;

namespace Priravex.BSM
{
    public class V035UpdaterController : BaseUpdaterController
    {
        public override void Upgrade(PlayerData pData = null)
        {
            string pDataVersion = pData != null ? pData.gameVersion : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerVersionString();
            if (!string.IsNullOrEmpty(pDataVersion) && applicationVersion != null)
            {
                if (pDataVersion.Equals("0.3.2.2"))
                {
                    upgradeFrom032(pData);
                }else if (pDataVersion.Equals("0.3.4"))
                {
                    upgradeFrom034(pData);
                }
            }

            SetVersion(pData);
        }

        public override void Downgrade(PlayerData pData = null)
        {
            string pDataVersion = pData!=null? pData.gameVersion : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerVersionString();
            if (!string.IsNullOrEmpty(pDataVersion) && applicationVersion != null)
            {
                if (pDataVersion.Equals("0.3.6"))
                {
                    downgradeFrom036(pData);
                }
            }

            SetVersion(pData);

        }

        protected void downgradeFrom036(PlayerData pData = null)
        {
            CheckLevels(pData, false);
            CheckUnlockedBoosters(true, pData);
            CheckUnlockedPowerUps(true, pData);
        }

        protected void upgradeFrom032(PlayerData pData = null)
        {
        }

        protected void upgradeFrom034(PlayerData pData = null)
        {
            // Passing false keeps CheckLevels from saving, so nothing is persisted during the
            // upgrade itself.
            CheckLevels(pData, false);
            CheckUnlockedBoosters(true, pData);
            CheckUnlockedPowerUps(true, pData);
        }
    }
}
