/*
 * Declares an empty subclass of the generic singleton over UpdaterManagerImpl.
 */
using UnityEngine;
using static VersionUpdaterData;

namespace Priravex.BSM
{
    public class UpdaterManager : Singleton<UpdaterManagerImpl>
    {
    }
}
