/*
 * Derives from Singleton<GooglePlayServicesManagerImpl> and adds no members of its own.
 */
using TelleFen;
using Priravex.Common;
using GameDBLibrary;

namespace Priravex.BSM
{
    public class GooglePlayServicesManager : Singleton<GooglePlayServicesManagerImpl> { }
}
