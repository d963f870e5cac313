/*
 * Broadcasts each entity that gains the BigMatch flag to all listeners held by every entity in the
 * BigMatchListener group. The listeners live on their own entities rather than on the matched one.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BigMatchEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IBigMatchListener> _listenerBuffer;

    public BigMatchEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.BigMatchListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IBigMatchListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.BigMatch.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isBigMatch;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // GetEntities refills the reused buffer with the group's current members; with 2
            // flagged entities and 3 listener entities, 6 listener lists are walked.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.bigMatchListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnBigMatch(e);
                }
            }
        }
    }
}
