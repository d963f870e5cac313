/*
 * Unique holder of the ITurnService that TurnStartSystem uses to look up turn data.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [GameState, Unique]
    public sealed class TurnServiceComponent : IComponent
    {
        public ITurnService instance;
    }
}
