// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// Names of the MatchRule table, its fields and its keys.
	/// </summary>
	public static class MatchRuleSchema
	{
		public static string TableName = "MatchRule";
		public static string Fieldamount = "amount";
		public static string Fieldtype = "type";

		public static string KeyMatchRuleDefault = "MatchRuleDefault";
		public static string KeyMatchRuleSpecial = "MatchRuleSpecial";	}
}
