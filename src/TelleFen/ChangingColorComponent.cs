/*
 * Flag component; Event(EventTarget.Self) makes Entitas generate a listener through which the
 * entity itself is notified.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen {

    [Game, Event(EventTarget.Self)]
    public sealed class ChangingColorComponent : IComponent { }
}
