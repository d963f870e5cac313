/*
 * Shake request values; its Any event target delivers them to registered camera-shake listeners
 * such as CameraShake.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, Event(EventTarget.Any)]
    public sealed class CameraShakeComponent : IComponent
    {
        public float duration;
        public float amount;
        public float uiAmount;
        public float frequency;
    }
}
