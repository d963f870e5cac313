/*
 * ScriptableObject asset holding one RemoteEventLogicData value and a name string that defaults to
 * eventLogic.
 */
using TelleFen;

using UnityEngine;

namespace Priravex.BSM
{
    public class RemoteConfigEventLogicTest : ScriptableObject
    {
        public RemoteEventLogicData EventLogicData;
        public string configName = "eventLogic";

    }

}
