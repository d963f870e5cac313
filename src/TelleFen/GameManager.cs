/*
 * This exposes the GameManagerImpl singleton under the name GameManager, so GameManager.instance
 * reaches it.
 */
using Priravex.BSM;
using Priravex.Common;

namespace TelleFen
{
	public class GameManager : Singleton<GameManagerImpl>
	{
		public GameManager()
		{
		}
	}
}
