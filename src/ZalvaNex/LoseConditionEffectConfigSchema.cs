// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// Names of the table, fields and key used by LoseConditionEffectConfig.
	/// </summary>
	public static class LoseConditionEffectConfigSchema
	{
		public static string TableName = "LoseConditionEffectConfig";
		public static string FieldcompletedEffectId = "completedEffectId";
		public static string FieldstepEffectId = "stepEffectId";
		/// <summary>
		/// Matches the moves key declared in LoseConditionSchema, the parent table.
		/// </summary>
		public static string Keymoves = "moves";	}
}
