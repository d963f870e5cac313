using System;
using UnityEngine;
using static VersionUpdaterData;

namespace Priravex.BSM
{
    public class V034UpdaterController : BaseUpdaterController
    {

        public override void Upgrade(PlayerData pData = null)
        {
            string pDataVersion = pData != null ? pData.gameVersion: Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerVersionString();
            if (!string.IsNullOrEmpty(pDataVersion) && applicationVersion != null)
            {
                if (pDataVersion.Equals("0.3.2.2"))
                {
                    upgradeFrom032(pData);
                }
            }
            SetVersion(pData);
        }

        public override void Downgrade(PlayerData pData = null)
        {
            string pDataVersion = pData != null ? pData.gameVersion : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerVersionString();
            if (!string.IsNullOrEmpty(pDataVersion) && applicationVersion != null)
            {
                if (pDataVersion.Equals("0.3.5"))
                {
                    downgradeFrom035(pData);
                }
                else if (pDataVersion.Equals("0.3.6"))
                {
                    downgradeFrom036(pData);
                }
            }

            SetVersion(pData);
        }

        protected void downgradeFrom035(PlayerData pData = null)
        {
            // CheckLevels runs first because it sorts the level list whose last entry the unlock
            // checks read; passing false keeps it from saving.
            CheckLevels(pData, false);
            CheckUnlockedBoosters(false, pData);
            CheckUnlockedPowerUps(false, pData);
        }

        protected void downgradeFrom036(PlayerData pData = null)
        {
            CheckLevels(pData, false);
            CheckUnlockedBoosters(false, pData);
            CheckUnlockedPowerUps(false, pData);
        }

        protected void upgradeFrom032(PlayerData pData = null)
        {
            CheckLevels(pData, false);
            CheckUnlockedBoosters(false, pData);
            CheckUnlockedPowerUps(false, pData);
        }
    }
}
