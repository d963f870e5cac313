/*
 * Serializable ContentState of one recipe for a player.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	[Serializable]
	public class PlayerRecipeData
	{
		public string id;
		public string playerId;
		public ContentState state;
	}
}
