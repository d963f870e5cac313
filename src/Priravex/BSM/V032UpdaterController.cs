/*
 * Migrates a save to the running build, starting from 0.3.2 data. Upgrade only fills in a missing
 * save version from the updater data and does not stamp the build version. Downgrade repairs
 * levels, boosters and power-ups for saves marked 0.3.4, 0.3.5 or 0.3.6 and then stamps the build
 * version.
 */
using System;

namespace Priravex.BSM
{
    public class V032UpdaterController : BaseUpdaterController
    {
        public override void Upgrade(PlayerData pData = null)
        {
            // A non-null pData with an empty gameVersion counts as having no version; a malformed
            // one makes new System.Version throw.
            System.Version pDataVersion = pData != null ? (!string.IsNullOrEmpty(pData.gameVersion) ? new System.Version(pData.gameVersion) : null) : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerVersion();
            if (pDataVersion == null && _data != null)
            {
                if (pData != null)
                {
                    pData.gameVersion = _data.GetVersion().ToString();
                }
                else
                {
                    Singleton<PlayerManagerImpl>.instance.SetCurrentPlayerVersion(_data.GetVersion(), false);
                }
            }
        }

        public override void Downgrade(PlayerData pData = null)
        {
            string pDataVersion = pData != null ? pData.gameVersion : Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerVersionString();
            if (!string.IsNullOrEmpty(pDataVersion) && applicationVersion != null)
            {
                if (pDataVersion.Equals("0.3.4"))
                {
                    downgradeFrom034(pData);
                }
                else if (pDataVersion.Equals("0.3.5"))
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

        protected void downgradeFrom034(PlayerData pData = null)
        {
            CheckLevels(pData, false);
            CheckUnlockedBoosters(true, pData);
            CheckUnlockedPowerUps(true, pData);
        }

        protected void downgradeFrom035(PlayerData pData = null)
        {
            CheckLevels(pData, false);
            CheckUnlockedBoosters(true, pData);
            CheckUnlockedPowerUps(true, pData);
            SetVersion(pData);
        }

        protected void downgradeFrom036(PlayerData pData = null)
        {
            CheckLevels(pData, false);
            CheckUnlockedBoosters(true, pData);
            CheckUnlockedPowerUps(true, pData);
        }
    }
}
