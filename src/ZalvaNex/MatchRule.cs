// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;
using System;

namespace ZalvaNex
{
	/// <summary>
	/// A rule holding an amount and a type.
	/// </summary>
	public class MatchRule : RowBase
	{

		private GameDB m_gameDB;

		public MatchRule(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
										/// <summary>
										/// Convert.ChangeType throws if the stored value can't be
										/// converted to int, for example on overflow.
										/// </summary>
										public int amountVal { get { return (int)Convert.ChangeType(GetValue(MatchRuleSchema.Fieldamount), typeof(int)); } }
										/// <summary>
										/// A direct cast, so the stored value must already be
										/// MatchRuleType.
										/// </summary>
										public TelleFen.MatchRuleType typeVal { get { return (TelleFen.MatchRuleType)GetValue(MatchRuleSchema.Fieldtype); } }
    }
 }
