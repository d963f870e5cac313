/*
 * Broadcasts each Match component added to a game entity to all listeners on entities in the
 * MatchListener group. Each call carries the component's source, matchedCells,
 * triggerNearbyMatches, isSpecial, ignoreMatchesCount and removeDetachableFromAllTilesAffected
 * fields. Entities collected since the last run are checked again in Filter, because the component
 * may be gone by the time the system runs.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class MatchEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IMatchListener> _listenerBuffer;

    public MatchEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.MatchListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IMatchListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Match.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasMatch;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.match;
            // GetEntities refills the reused _entityBuffer instead of allocating a new array for
            // each event, and every listener entity hears about every matched entity.
            foreach (var listenersEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenersEntity.matchListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnMatch(e, component.source, component.matchedCells, component.triggerNearbyMatches, component.isSpecial, component.ignoreMatchesCount, component.removeDetachableFromAllTilesAffected);
                }
            }
        }
    }
}
