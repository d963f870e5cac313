/*
 * Serializable state of a timed three-stars event. It holds the player's selected levels with
 * points, stars and a beaten flag, and friend levels with the friend's points and stars. It also
 * holds the start and end timestamps and the completed and claimed flags for the stars and friends
 * parts.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerThreeStarsEventData
	{
		[Serializable]
		public class ThreeStarsEventLevel
		{
			public string levelId;
			public float points;
			public bool beat;
			public int stars;
		}

		[Serializable]
		public class ThreeStarsEventFriendsLevel
		{
			public string levelId;
			public string friendId;
			public float friendsPoints;
			public bool beat;
			public int friendStars;
			public int friendTotalStars;
		}

		public List<ThreeStarsEventLevel> selectedLevels = new List<ThreeStarsEventLevel>();
		public List<ThreeStarsEventFriendsLevel> selectedFriendsLevels = new List<ThreeStarsEventFriendsLevel>();
		public long startTimeStamp;
		public long endTimeStamp;
		public bool starsCompleted;
		public bool friendsCompleted;
		public bool starsClaimed;
		public bool friendsClaimed;
	}
}
