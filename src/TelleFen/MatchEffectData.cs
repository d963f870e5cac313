/*
 * Serializable pairing of an effect id with a minimum match count, with a deep copy and an
 * ordering by that count.
 */
using UnityEngine;
using System;
using Priravex.Common.Data;
using TelleFen.Editor;

namespace TelleFen {
	[Serializable]
	public class MatchEffectData : ICloneable, IComparable {

		public string effectId;
		public int minimunMatches;

		public MatchEffectData() {
			effectId=string.Empty;
			minimunMatches=0;
		}

		public object Clone() {
			var obj = new MatchEffectData();
			
			// A null or empty id keeps the constructor's empty string, so a clone never holds a
			// null id.
			obj.effectId=!string.IsNullOrEmpty(effectId) ? (string)effectId.Clone(): obj.effectId;
			obj.minimunMatches=minimunMatches;

			return obj;
		}

        public int CompareTo(object other)
        {
            var value=0;
            if (other != null && other is MatchEffectData) {
                var otherData=(MatchEffectData)other;
                // The operands are reversed, which gives descending order: for this=3 and other=5
                // the result is 1, so the entry with 5 sorts first. Null or any other type gives
                // -1.
                value=otherData.minimunMatches.CompareTo(minimunMatches);
            }
            else {
                value=-1;
            }
            return value;
        }
    }
}
