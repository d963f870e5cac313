namespace TelleFen
{
    /// <summary>
    /// Static access point for BoardManagerImpl through the Singleton base.
    /// </summary>
    public class BoardManager : Singleton<BoardManagerImpl>
    {
    }
}
