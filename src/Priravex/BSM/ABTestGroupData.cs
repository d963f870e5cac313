/*
 * Serializable group entry holding a string id and an integer weight.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class ABTestGroupData
	{
		public string id;
		public int weight;
	}
}
