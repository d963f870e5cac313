/*
 * Serializable record of the A/B test groups assigned to one player id.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerABTestData
	{
		public string playerId;
		public List<ABTestConfigFileTestGroupData> groups = new List<ABTestConfigFileTestGroupData>();
	}
}
