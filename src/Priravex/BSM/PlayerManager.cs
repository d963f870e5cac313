/*
 * Exposes the PlayerManagerImpl singleton and holds a preference key for the user id.
 */
using Entitas;

namespace Priravex.BSM
{
	public class PlayerManager : Singleton<PlayerManagerImpl>
	{
		public const string PREF_USER_ID = "pref_user_id";
	}
}
