/*
 * Implements IPowerUpService by passing both lookups to PowerUpManager.instance and keeps no state
 * of its own.
 */
using UnityEngine;
using TelleFen;

namespace TelleFen
{
    public class UnityPowerUpService : IPowerUpService
    {
        public UnityPowerUpService(Contexts contexts)
        {
        }

        public PowerUpData GetPowerUpData(string id)
        {
            return PowerUpManager.instance.GetPowerUpData(id);
        }

        public RechargablePowerUpData GetRechargablePowerUpData(string id)
        {
            return PowerUpManager.instance.GetRechargablePowerUpData(id);
        }
    }
}
