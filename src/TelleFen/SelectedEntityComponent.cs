/*
 * Unique component holding one game entity; it raises a self-targeted generated event.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game]
    [Unique, Event(EventTarget.Self)]
    public sealed class SelectedEntityComponent : IComponent
    {
        public GameEntity e;
    }
}
