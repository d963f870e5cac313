namespace Priravex.BSM
{
    /// <summary>
    /// Static access point for MissionManagerImpl through the Singleton base.
    /// </summary>
    public class MissionManager : Singleton<MissionManagerImpl>
    {
    }
}
