/*
 * Serializable record that pairs a url string with a list of test-group entries, which starts
 * empty.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class ABTestConfigFileData
	{
		public string url;
		public List<ABTestConfigFileTestGroupData> testGroups = new List<ABTestConfigFileTestGroupData>();
	}
}
