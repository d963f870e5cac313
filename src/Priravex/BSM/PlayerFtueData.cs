/*
 * Serializable completion flag of one FTUE step for one player.
 */
using System;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerFtueData
	{
		public string playerId;
		public string ftueId;
		public bool isCompleted;
	}
}
