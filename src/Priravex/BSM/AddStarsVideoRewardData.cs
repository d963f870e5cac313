/*
 * Serializable VideoRewardData subtype that adds a starsToAdd count and an
 * AddStarsVideoRewardRequisites object.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class AddStarsVideoRewardData : VideoRewardData
	{
		public int starsToAdd;
		public AddStarsVideoRewardRequisites requisites;
	}
}
