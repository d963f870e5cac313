// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZalvaNex
{
	/// <summary>
	/// Lists the match rules that make up a match configuration.
	/// </summary>
	public class MatchConfig : RowBase
	{

		private GameDB m_gameDB;

		public MatchConfig(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
		/// <summary>
		/// The stored value must be a List&lt;object&gt;; if it is anything else, "as" yields null
		/// and Select throws.
		/// </summary>
		public List<string> matchRulesKeyVal { get { return (GetValue(MatchConfigSchema.FieldmatchRules) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList(); } }
		/// <summary>
		/// Keeps the order of the list and keeps null entries as null; any key missing from
		/// MatchRule throws.
		/// </summary>
		public List<MatchRule> matchRulesVal { get { return matchRulesKeyVal.Select(key => key == null ? null : m_gameDB.MatchRuleTable.GetByKey(key)).ToList(); } }
    }
 }
