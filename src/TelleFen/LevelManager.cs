namespace TelleFen
{
    /// <summary>
    /// Static access point for LevelManagerImpl through the Singleton base.
    /// </summary>
    public class LevelManager : Singleton<LevelManagerImpl>
    {
    }
}
