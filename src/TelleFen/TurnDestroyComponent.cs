/*
 * Game-state component that refers to a turn entity through turnEntity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [GameState]
    public sealed class TurnDestroyComponent : IComponent
    {
        public GameStateEntity turnEntity;
    }
}
