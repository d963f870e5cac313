/*
 * Serializable test record with a string id and a list of groups that starts empty.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class ABTestData
	{
		public string id;
		public List<ABTestGroupData> groups = new List<ABTestGroupData>();
	}
}
