using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	/// <summary>
	/// The game config file (local copy in PlayerPrefs, newer one from the config server).
	/// </summary>
	[Serializable]
	public class RemoteConfigData
	{
		public string version;
		public string minVersion;
		public bool forceUpdate;
		public string androidStoreUrl;
		public bool specialOfferEnable;
		public string specialOffersUrl;
		public RemoteLevelsConfigData levels;
		public RemoteEventsConfigData events;
		public RemoteABTestConfigData abtest;
		public RemoteVideoRewardConfigData videoReward;
		public TelleFen.ThreeStarsEventConfigData threeStarsEventConfigData;
	}
}
