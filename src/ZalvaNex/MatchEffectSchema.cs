// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// Names of the MatchEffect table, its field and its keys.
	/// </summary>
	public static class MatchEffectSchema
	{
		public static string TableName = "MatchEffect";
		public static string FieldminumunMatches = "minumunMatches";

		/// <summary>
		/// These keys are grouped under the Effect table.
		/// </summary>
		public static string KeyMessageEffectCooktastic = "MessageEffectCooktastic";
		public static string KeyMessageEffectFlavourful = "MessageEffectFlavourful";
		public static string KeyMessageEffectRefreshing = "MessageEffectRefreshing";	}
}
