/*
 * ScriptableObject asset whose RemoteConfig the config manager uses instead of downloading one
 * when its useTestRemoteBonfig flag is set.
 */
using TelleFen;

using UnityEngine;

namespace Priravex.BSM
{
    public class RemoteConfigTest : ScriptableObject
    {
        public RemoteConfigData RemoteConfig;	
        public string configName = "config";

    }

}
