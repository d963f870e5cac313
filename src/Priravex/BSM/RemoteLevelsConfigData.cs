/*
 * The levels section of the remote config: for each level, its difficulty, its stage, and its win
 * and lose condition lists.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class RemoteLevelsConfigData
	{
		[Serializable]
		public class RemoteLevelConfigData
		{
			public string id;
			public int difficulty;
			public string stageId;
			/// <summary>
			/// These stay null until set, unlike levelList.
			/// </summary>
			public List<TelleFen.LevelWinConditionData> winConditions;
			public List<TelleFen.LevelLoseConditionData> loseConditions;
		}

		public List<RemoteLevelConfigData> levelList = new List<RemoteLevelConfigData>();
	}
}
