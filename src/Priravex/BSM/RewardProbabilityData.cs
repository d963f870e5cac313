/*
 * Probability weights for each reward tier, from wood to diamond plus s1 to s8. This type only
 * stores them and does not check their sum.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class RewardProbabilityData
	{
		public float woodProbability;
		public float silverProbability;
		public float goldProbability;
		public float platinumProbability;
		public float diamondProbability;
		public float s1Probability;
		public float s2Probability;
		public float s3Probability;
		public float s4Probability;
		public float s5Probability;
		public float s6Probability;
		public float s7Probability;
		public float s8Probability;
	}
}
