/*
 * Serializable on/off switches for the rewarded video kinds, copied through Clone.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	/// <summary>
	/// Which rewarded videos are on, and whether each checks its requisites.
	/// </summary>
	[Serializable]
	public class VideoRewardConfigData : ICloneable
	{
		public string id;
		public bool enableVideoAddStars;
		public bool enableVideoAddStarsRequisites;
		public bool enableVideoContinue;
		public bool enableVideoContinueRequisites;
		public bool enableVideoDoubleReward;
		public bool enableVideoDoubleRewardRequisites;
		public bool enableVideoFillLives;
		public bool enableVideoFillLivesRequisites;
		/// <summary>
		/// Retry and start level have no requisites switch of their own.
		/// </summary>
		public bool enableVideoRetry;
		public bool enableVideoStartLevel;

		public object Clone()
		{
			// A shallow copy is enough here, since every field is a string or bool and the copy
			// shares nothing mutable with this instance.
			return MemberwiseClone();
		}
	}
}
