/*
 * Informs a game entity's own listeners when its Rebound component is removed. The collector
 * tracks removals. Filter drops entities that have Rebound again or lack a ReboundRemovedListener,
 * so OnReboundRemoved runs only while the component is still absent.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ReboundRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IReboundRemovedListener> _listenerBuffer;

    public ReboundRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IReboundRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Rebound.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.hasRebound && entity.hasReboundRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The listeners are copied first, so a listener may unsubscribe during its callback.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.reboundRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnReboundRemoved(e);
            }
        }
    }
}
