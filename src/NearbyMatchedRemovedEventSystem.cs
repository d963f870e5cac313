/*
 * Tells a game entity's own listeners when its NearbyMatched component is removed. The collector
 * reacts to the removal, and Filter skips entities that regained the component before Execute. As
 * a result, OnNearbyMatchedRemoved fires only while the component is still absent.
 */
using System.Collections.Generic;
using Entitas;

public sealed class NearbyMatchedRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<INearbyMatchedRemovedListener> _listenerBuffer;

    public NearbyMatchedRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<INearbyMatchedRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.NearbyMatched.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.hasNearbyMatched && entity.hasNearbyMatchedRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Listeners are copied first, so a callback that unsubscribes does not alter the list
            // being iterated.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.nearbyMatchedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNearbyMatchedRemoved(e);
            }
        }
    }
}
