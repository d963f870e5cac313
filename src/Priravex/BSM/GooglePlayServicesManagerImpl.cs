// Stand-in for Google Play Games services: the player is never signed in; achievements are only recorded here.
using System.Collections.Generic;
using UnityEngine;
using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Achievement progress kept by store id: percent for unlocks, steps for increments.
	/// </summary>
	public class GooglePlayServicesManagerImpl : Manager
	{
		public static GooglePlayServicesManagerImpl instance { get { return Singleton<GooglePlayServicesManagerImpl>.instance; } }

		protected Dictionary<string, double> achievements = new Dictionary<string, double>();

		public void UnlockAchievement(string achievementId, float progress)
		{
			if (!string.IsNullOrEmpty(achievementId))
			{
				achievements[achievementId] = progress;
			}
		}

		public void IncrementAchievement(string achievementId, int steps)
		{
			if (!string.IsNullOrEmpty(achievementId))
			{
				double current;
				achievements.TryGetValue(achievementId, out current);
				achievements[achievementId] = current + steps;
			}
		}

		/// <summary>
		/// The achievements screen belongs to the service; not signed in, there is none to show.
		/// </summary>
		public void ShowAchievements()
		{
			Debug.Log("[" + GetType().Name + "] Not signed in: no achievements screen.");
		}
	}
}
