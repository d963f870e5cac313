/*
 * Looks up PowerUpData and RechargablePowerUpData by id.
 */
namespace TelleFen
{
    public interface IPowerUpService
    {
        PowerUpData GetPowerUpData(string id);
        RechargablePowerUpData GetRechargablePowerUpData(string id);
    }
}
