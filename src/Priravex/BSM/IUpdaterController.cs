/*
 * Version updater contract: Init takes updater data, and Upgrade, Downgrade and SetVersion each
 * accept an optional PlayerData defaulting to null.
 */
namespace Priravex.BSM
{
    public interface IUpdaterController
    {
        void Init(VersionUpdaterData.UpdaterData data);

        void Upgrade(PlayerData pData = null);

        void Downgrade(PlayerData pData = null);

        void SetVersion(PlayerData pData = null);
    }
}
