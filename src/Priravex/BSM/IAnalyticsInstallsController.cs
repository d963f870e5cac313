/*
 * Install tracking contract with a single TrackInstall call.
 */
namespace Priravex.BSM {
    public interface IAnalyticsInstallsController
{
        void TrackInstall();
    }
}
