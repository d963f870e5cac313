/*
 * Serializable match rule made of a type and an amount; CreateMatchRule stores the amount as
 * minTiles, and getItemIds lists the rule ids.
 */
using UnityEngine;
using System;
using Priravex.Common.Data;
using TelleFen.Editor;

namespace TelleFen {
	[Serializable]
	public class MatchRuleData : DBData,IEnumeration {

		public MatchRuleType type;
		public int amount;

		public string[] getItemIds() {
			return EditorHelper.getMatchRuleIds();
		}
	}
}
