/*
 * Class deriving from Singleton over EditorTileConfigManagerImpl, adding no members of its own.
 */
namespace TelleFen.Editor
{
	public class EditorTileConfigManager : Singleton<EditorTileConfigManagerImpl>
	{
	}
}
