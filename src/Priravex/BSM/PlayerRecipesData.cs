using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	/// <summary>
	/// The ids of the recipes the player has completed.
	/// </summary>
	[Serializable]
	public class PlayerRecipesData
	{
		public List<string> recipes = new List<string>();
	}
}
