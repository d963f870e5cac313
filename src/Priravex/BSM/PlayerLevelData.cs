using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerLevelData
	{
		public string playerId;
		public string levelId;
		public float score;
		public int stars;
		public bool isCompleted;
		public int timesPlayed;

		/// <summary>
		/// Orders by the number that ends the level id (Level_0001, Level_0002 ...); ids without one come first.
		/// </summary>
		public static IComparer<PlayerLevelData> CreateComparerByLevelIndex()
		{
			return Comparer<PlayerLevelData>.Create((a, b) => GetLevelIndex(a).CompareTo(GetLevelIndex(b)));
		}

		static int GetLevelIndex(PlayerLevelData data)
		{
			Match match = data != null && data.levelId != null ? Regex.Match(data.levelId, @"\d+$") : Match.Empty;
			return match.Success ? int.Parse(match.Value) : -1;
		}
	}
}
