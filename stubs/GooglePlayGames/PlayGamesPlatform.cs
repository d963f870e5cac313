// Stand-in for Google Play Games services (sign-in, achievements): the player is never authenticated, so sign-in and every
// report end failed and there is no achievements screen.
using System;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
		public bool IsAuthenticated() { return false; }
		public void Authenticate(Action<bool> callback, bool silent) { callback?.Invoke(false); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { callback?.Invoke(false); }
		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback) { callback?.Invoke(false); }
		public void ShowAchievementsUI() { }
	}

	public class PlayGamesUserProfile
	{
		protected PlayGamesUserProfile(string displayName, string playerId, string avatarUrl) { }
	}
}
