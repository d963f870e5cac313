/*
 * Flag that CreateMatchRule sets when the rule data's type is Island.
 */
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class IslandMatchRuleComponent : IComponent { }
}
