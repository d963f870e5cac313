namespace Priravex.BSM
{
    /// <summary>
    /// Static access point for LocalizationManagerImpl through the Singleton base.
    /// </summary>
    public class LocalizationManager : Singleton<LocalizationManagerImpl>
    {
    }
}
