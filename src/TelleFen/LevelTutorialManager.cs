/*
 * Derives from Singleton<LevelTutorialManagerImpl> and adds no members of its own.
 */
namespace TelleFen
{
    public class LevelTutorialManager : Singleton<LevelTutorialManagerImpl>
    {
        
    }
}
