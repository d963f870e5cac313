using System.Collections.Generic;

namespace TelleFen
{
	/// <summary>
	/// Small list helpers for the gameplay systems.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// Shuffles the list in place (Fisher-Yates, with the engine's random).
		/// </summary>
		public static void Shuffle<T>(List<T> list)
		{
			for (int i = list.Count - 1; i > 0; i--)
			{
				int j = UnityEngine.Random.Range(0, i + 1);
				T item = list[i];
				list[i] = list[j];
				list[j] = item;
			}
		}
	}
}
