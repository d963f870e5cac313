/*
 * Serializable special-offer state of a player: per-offer entries plus level win and loss counters
 * and flags.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerSpecialOfferData
	{
		public List<PlayerSpecialOfferStateData> specialOffers = new List<PlayerSpecialOfferStateData>();
		public int levelLoseCycle;
		public int levelsWin;
		public int levelsLose;
		public bool winAfterLose;
		public bool lastLevelLose;
	}
}
