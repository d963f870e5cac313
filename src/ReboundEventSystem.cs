/*
 * Passes each Rebound component added to a game entity to that entity's own listeners, with the
 * component's amplitude, direction, range, time and source. Filter keeps only entities that still
 * have the component and a ReboundListener.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ReboundEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IReboundListener> _listenerBuffer;

    public ReboundEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IReboundListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Rebound.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasRebound && entity.hasReboundListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.rebound;
            // The buffer is cleared for each entity, so each entity's listeners are called only
            // for that entity and never for the next one in the list.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.reboundListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnRebound(e, component.amplitude, component.direction, component.range, component.time, component.source);
            }
        }
    }
}
