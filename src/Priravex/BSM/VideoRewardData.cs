using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	/// <summary>
	/// A rewarded video; the subclasses carry what each kind of video gives.
	/// </summary>
	[Serializable]
	public class VideoRewardData
	{
		public string id;
		public int maxPerDay;
		public int minLevelToShow;
		public string placementId;
	}
}
