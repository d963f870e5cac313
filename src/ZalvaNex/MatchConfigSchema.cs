// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// Names of the MatchConfig table, its field and its key.
	/// </summary>
	public static class MatchConfigSchema
	{
		public static string TableName = "MatchConfig";
		public static string FieldmatchRules = "matchRules";

		/// <summary>
		/// Only one configuration key is declared.
		/// </summary>
		public static string KeyDefault = "Default";	}
}
