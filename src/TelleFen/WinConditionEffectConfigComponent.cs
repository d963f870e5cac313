/*
 * A Game-context component holding a win-condition id, a list of step effect ids, and single ids
 * for the completed, initialize and initialize-cell effects.
 */
using System.Collections.Generic;
using Entitas;

namespace TelleFen
{
    [Game]
    public sealed class WinConditionEffectConfigComponent : IComponent
    {
        public string winConditionId;
        public List<string> stepEffectIds;
        public string completedEffectId;
        public string initializeEffectId;
        public string initializeCellEffectId;

    }
}
