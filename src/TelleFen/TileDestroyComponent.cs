/*
 * Destroy component naming a tile entity and an effect flag; EventTarget.Any generates global
 * listeners.
 */
using UnityEngine;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [Game]
    [Event(EventTarget.Any)]
    public sealed class TileDestroyComponent : IComponent {
        public GameEntity tileEntity;
        public bool withEffect;
    }
}
