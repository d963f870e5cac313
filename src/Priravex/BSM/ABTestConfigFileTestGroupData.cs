/*
 * Serializable pair of strings, a testId and a groupId.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class ABTestConfigFileTestGroupData
	{
		public string testId;
		public string groupId;
	}
}
