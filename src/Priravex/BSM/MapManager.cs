namespace Priravex.BSM
{
    /// <summary>
    /// Static access point for MapManagerImpl through the Singleton base.
    /// </summary>
    public class MapManager : Singleton<MapManagerImpl>
    {
    }
}
