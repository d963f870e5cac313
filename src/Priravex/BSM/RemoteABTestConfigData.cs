/*
 * The abtest section of the remote config: the A/B tests and their config files.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class RemoteABTestConfigData
	{
		public List<ABTestData> tests = new List<ABTestData>();
		public List<ABTestConfigFileData> configFiles = new List<ABTestConfigFileData>();
	}
}
