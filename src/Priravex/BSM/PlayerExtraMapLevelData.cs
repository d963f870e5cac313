/*
 * Serializable progress of one level on an extra map: completion and times played.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerExtraMapLevelData
	{
		public string levelId;
		public bool isCompleted;
		public int timesPlayed;
	}
}
