/*
 * Serializable progress of a player on one extra map, as a list of level records.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerExtraMapLevelsData
	{
		public string mapId;
		public List<PlayerExtraMapLevelData> levels = new List<PlayerExtraMapLevelData>();

		/// <summary>
		/// True only for a completed record with this id; false for a null list, null entries or an
		/// unknown id.
		/// </summary>
		public bool isCompleted(string levelId)
		{
			return levels != null && levels.Exists(l => l != null && l.levelId == levelId && l.isCompleted);
		}
	}
}
