/*
 * Passes each NearbyMatched component added to a game entity, with its matchSource, source and
 * damage, to the listeners stored on that same entity. Filter requires both the component and a
 * NearbyMatchedListener, so Execute can read both without further checks.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class NearbyMatchedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<INearbyMatchedListener> _listenerBuffer;

    public NearbyMatchedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<INearbyMatchedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.NearbyMatched.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasNearbyMatched && entity.hasNearbyMatchedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.nearbyMatched;
            // The buffer is cleared for each entity, so listeners from one entity never carry over
            // to the next.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.nearbyMatchedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnNearbyMatched(e, component.matchSource, component.source, component.damage);
            }
        }
    }
}
