// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// Names of the LoseCondition table, its field and its key.
	/// </summary>
	public static class LoseConditionSchema
	{
		public static string TableName = "LoseCondition";
		public static string Fieldtype = "type";
		/// <summary>
		/// The group tables reuse this key for their rows.
		/// </summary>
		public static string Keymoves = "moves";	}
}
