// Stand-in for Google Play Games services (sign-in, achievements): the player is never authenticated.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		public bool IsAuthenticated() { return false; }
	}

	public class PlayGamesUserProfile
	{
		protected PlayGamesUserProfile(string displayName, string playerId, string avatarUrl) { }
	}
}
