/*
 * Serializable state of one daily reward slot: index, completion, hours until active and mission
 * points.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerDailyRewardData
	{
		public int index;
		public bool isCompleted;
		public float activeTime;
		public int missionPoint;
	}
}
