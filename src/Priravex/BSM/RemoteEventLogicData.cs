using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	/// <summary>
	/// What an event plays, read from the event's logicDataUrl.
	/// </summary>
	[Serializable]
	public class RemoteEventLogicData
	{
		public string mapId;
		public string recipeId;
		public bool useCheckpoint;
		public string dailyChallengeId;
		public string dailyChallengeData;
		public List<string> levelsUrlList = new List<string>();
	}
}
