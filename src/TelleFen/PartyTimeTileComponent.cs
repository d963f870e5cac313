/*
 * Empty flag component that raises a generated event on its own entity.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;


namespace TelleFen
{
    [Game, Event(EventTarget.Self)]
    public sealed class PartyTimeTileComponent : IComponent { }
}
