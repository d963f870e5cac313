/*
 * Identifies one occurrence of a turn by id plus count, so a finish can be matched to it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [GameState]
    public sealed class TurnFinishComponent : IComponent
    {
        public string turnId;
        public int count;
    }
}
