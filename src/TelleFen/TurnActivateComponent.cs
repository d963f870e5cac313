/*
 * Command asking TurnActivateSystem to start the next phase of turnEntity or to finish it.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [GameState]
    public sealed class TurnActivateComponent : IComponent
    {
        public GameStateEntity turnEntity;
    }
}
