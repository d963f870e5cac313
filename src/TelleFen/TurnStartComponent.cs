/*
 * Command to start the turn with this id; count is stored on the Turn as given.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;
using UnityEngine;

namespace TelleFen
{
    [GameState]
    public sealed class TurnStartComponent : IComponent
    {
        public string id;
        public int count;
    }
}
