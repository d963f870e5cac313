/*
 * Component that inherits Singleton access to RemoteEventManagerImpl and adds nothing of its own.
 */
using TelleFen;
using Priravex.Common;
using ZalvaNexLogic;
using UnityEngine;


namespace Priravex.BSM
{
    public class RemoteEventManager : Singleton<RemoteEventManagerImpl>
    {
        
    }
}
