/*
 * Components declared for more than one context, so each listed context gets its own version.
 * Activated raises Any events on add and on removal. Destroyed and Finished raise self events on
 * add.
 */
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace TelleFen
{
    [Game, GameState]
    [Event(EventTarget.Any)]
    [Event(EventTarget.Any, EventType.Removed)]
    public sealed class ActivatedComponent : IComponent { }

    [Game, Input]
    public sealed class ConsumedComponent : IComponent { }

    [Game, GameState, Input]
    public sealed class DelayComponent : IComponent
    {
        public float value;
    }

    [Game, GameState, Input]
    [Event(EventTarget.Self)]
    public sealed class DestroyedComponent : IComponent { }

    [Game, GameState]
    [Event(EventTarget.Self)]
    public sealed class FinishedComponent : IComponent { }
}
