/*
 * Serializable config holding the ids of the match rules it uses, picked from MatchRuleData
 * entries; getItemIds supplies the match config ids that EditorHelper lists.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Priravex.Common.Data;
using TelleFen.Editor;

namespace TelleFen {
	[Serializable]
	public class MatchConfigData : DBData ,IEnumeration {

        [EnumType(typeof(MatchRuleData), includeEmpty: false)]
        public List<string> matchRules;

        public string[] getItemIds()
        {
            return EditorHelper.getMatchConfigIds();
        }
    }
}
