/*
 * Every Play Games call goes through PlayGamesPlatform.Instance. Reports are sent only while the
 * player is authenticated; otherwise they are dropped, not queued.
 */
using System;
using UnityEngine;
using GooglePlayGames;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Google Play Games through PlayGamesPlatform: signs the player in silently at start, reports
	/// achievement progress while signed in, and shows the achievements screen, asking to sign in
	/// first when needed.
	/// </summary>
	public class GooglePlayServicesManagerImpl : Manager
	{
		public static GooglePlayServicesManagerImpl instance { get { return Singleton<GooglePlayServicesManagerImpl>.instance; } }

		protected override void InitActions(bool forceInit)
		{
			base.InitActions(forceInit);
			// The second argument, true, requests a silent sign-in, so no sign-in screen is shown
			// when the manager starts.
			if (!PlayGamesPlatform.Instance.IsAuthenticated())
			{
				PlayGamesPlatform.Instance.Authenticate(handleAuthenticated, true);
			}
		}

		public void UnlockAchievement(string achievementId, float progress)
		{
			// An empty id, or a player who is not signed in, makes this call do nothing, and
			// nothing is retried later.
			if (!string.IsNullOrEmpty(achievementId) && PlayGamesPlatform.Instance.IsAuthenticated())
			{
				PlayGamesPlatform.Instance.ReportProgress(achievementId, progress, reportCallback(achievementId));
			}
		}

		public void IncrementAchievement(string achievementId, int steps)
		{
			if (!string.IsNullOrEmpty(achievementId) && PlayGamesPlatform.Instance.IsAuthenticated())
			{
				PlayGamesPlatform.Instance.IncrementAchievement(achievementId, steps, reportCallback(achievementId));
			}
		}

		public void ShowAchievements()
		{
			if (PlayGamesPlatform.Instance.IsAuthenticated())
			{
				PlayGamesPlatform.Instance.ShowAchievementsUI();
			}
			else
			{
				// Here silent is false, so the player can be asked to sign in; the achievements
				// screen opens only if that succeeds, and a failure only logs.
				PlayGamesPlatform.Instance.Authenticate(success =>
				{
					handleAuthenticated(success);
					if (success)
					{
						PlayGamesPlatform.Instance.ShowAchievementsUI();
					}
				}, false);
			}
		}

		protected void handleAuthenticated(bool success)
		{
			Debug.Log("[" + GetType().Name + "] " + (success ? "Signed in to Play Games." : "Not signed in to Play Games."));
		}

		/// <summary>
		/// Builds one callback per achievement so that a failed report can be logged with its id; a
		/// success logs nothing.
		/// </summary>
		protected Action<bool> reportCallback(string achievementId)
		{
			return success =>
			{
				if (!success)
				{
					Debug.LogWarning("[" + GetType().Name + "] Achievement not reported: " + achievementId);
				}
			};
		}
	}
}
