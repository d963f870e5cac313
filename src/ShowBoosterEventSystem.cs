/*
 * Sends each newly added show booster id to every listener on every entity in the listener group,
 * whichever entity carried the booster.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ShowBoosterEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IShowBoosterListener> _listenerBuffer;

    public ShowBoosterEventSystem(Contexts contexts) : base(contexts.game) {
        // Listener entities are found by their listener component, not by any relation to the
        // booster entity.
        _listeners = contexts.game.GetGroup(GameMatcher.ShowBoosterListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IShowBoosterListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShowBooster.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasShowBooster;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.showBooster;
            // The nested loops call each listener once per changed entity; one booster entity and
            // two listener entities with one listener each yield two calls.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.showBoosterListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnShowBooster(e, component.id);
                }
            }
        }
    }
}
