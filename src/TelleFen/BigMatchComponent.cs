/*
 * Flag component with no data; adding it to any entity notifies BigMatch listeners.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {
    [Game]
    [Event(EventTarget.Any)]
    public sealed class BigMatchComponent : IComponent { }
}
