/*
 * Serializable leaderboard standing of one player, counted in stars.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerLeaderboardData
	{
		public string playerId;
		public int stars;
	}
}
