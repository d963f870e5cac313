// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// Table name and key used by LoseConditionMoves.
	/// </summary>
	public static class LoseConditionMovesSchema
	{
		public static string TableName = "LoseConditionMoves";
		/// <summary>
		/// Must stay equal to LoseConditionSchema.Keymoves.
		/// </summary>
		public static string Keymoves = "moves";	}
}
