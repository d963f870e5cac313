/*
 * Flag that CreateMatchRule sets when the rule data's type is Special.
 */
using Entitas;

namespace TelleFen {
    [Game]
    public sealed class SpecialMatchRuleComponent : IComponent { }

}
