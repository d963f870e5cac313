/*
 * Minimum tile count for a match rule, set from MatchRuleData.amount by CreateMatchRule.
 */
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class MatchRuleComponent : IComponent {
        public int minTiles;
    }
}
