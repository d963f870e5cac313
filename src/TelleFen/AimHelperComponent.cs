/*
 * Unique game-context component storing a float radius and an int range.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [Game, Unique]
    public sealed class AimHelperComponent : IComponent
    {
        public float radius;
        public int range;
    }
}
