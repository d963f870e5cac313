/*
 * Game-context component holding a lose-condition id plus a step effect id and a completed effect
 * id.
 */
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class LoseConditionEffectConfigComponent : IComponent
    {
        public string loseConditionId;
        public string stepEffectId;
        public string completedEffectId;
    }
}
