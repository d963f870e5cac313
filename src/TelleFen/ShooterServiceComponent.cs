/*
 * Unique game-context component holding the shooter service instance for systems to reach.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen 
{
    [Game, Unique]
    public sealed class ShooterServiceComponent : IComponent
    {
        public IShooterService instance;
    }
}
