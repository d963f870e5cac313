/*
 * Notifies the listeners stored on a game entity itself when a Matched component is added to it,
 * passing the component's source and damage. Filter requires both the component and a
 * MatchedListener on the same entity, so Execute can read e.matchedListener directly.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class MatchedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IMatchedListener> _listenerBuffer;

    public MatchedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IMatchedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Matched.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasMatched && entity.hasMatchedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.matched;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.matchedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnMatched(e, component.source, component.damage);
            }
        }
    }
}
