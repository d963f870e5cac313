/*
 * Gives systems and services access to the shared PowerUpManagerImpl instance as
 * PowerUpManager.instance.
 */
using UnityEngine;
using Priravex.Common;
using Priravex.BSM;

namespace TelleFen {
    public class PowerUpManager : Singleton<PowerUpManagerImpl> {

    }
}
