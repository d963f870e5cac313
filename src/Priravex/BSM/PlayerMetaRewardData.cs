/*
 * Serializable pairing of a reward id with its MetaRewardSystem. The parameterless constructor
 * leaves both at their defaults.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerMetaRewardData
	{
		public string id;
		public MetaRewardSystem system;

		public PlayerMetaRewardData()
		{
		}

		public PlayerMetaRewardData(string newId, MetaRewardSystem newSystem)
		{
			id = newId;
			system = newSystem;
		}
	}
}
