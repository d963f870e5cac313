/*
 * Declares a flag component that raises Self events on both add and remove, with priority -1.
 */
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game]
    [Event(EventTarget.Self, EventType.Added, -1)]
    [Event(EventTarget.Self, EventType.Removed, -1)]
    public sealed class InitializeComponent : Entitas.IComponent
    {
    }
}
