/*
 * Serializable state of one special offer for a player, with its product, its requirement and
 * amount, and its shown and bought timestamps.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerSpecialOfferStateData
	{
		public string specialOfferId;
		public string productId;
		public PlayerSpecialOfferState state;
		public string requeriment;
		public int requerimentAmount;
		public long shownTimestamp;
		public long boughtTimestamp;
	}
}
