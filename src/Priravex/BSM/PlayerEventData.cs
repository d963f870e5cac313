/*
 * Serializable progress of one player in one event: streak of levels and completion.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerEventData
	{
		public string eventId;
		public int currentStreakLevels;
		public bool completed;
	}
}
