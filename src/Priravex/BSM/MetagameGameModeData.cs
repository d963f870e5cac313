using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	/// <summary>
	/// A meta-game mode: the turns it runs, first one first.
	/// </summary>
	[Serializable]
	public class MetagameGameModeData : GameModeData
	{
		public List<string> turns;
	}
}
