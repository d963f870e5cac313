/*
 * Calls OnActiveRemoved on an entity's own removal listeners when its Active flag is taken off.
 * Filter rechecks that the flag is still off, so an entity flagged again before Execute gets no
 * call.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ActiveRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IActiveRemovedListener> _listenerBuffer;

    public ActiveRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IActiveRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Active.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.isActive && entity.hasActiveRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The shared buffer is cleared for each entity, so each entity's listeners are called
            // only for that entity.
            _listenerBuffer.AddRange(e.activeRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActiveRemoved(e);
            }
        }
    }
}
