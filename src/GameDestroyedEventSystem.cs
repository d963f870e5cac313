/*
 * Calls the destroy listeners stored on a game entity when its Destroyed flag is added. The entity
 * is passed to them, and no other entity's listeners are involved.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GameDestroyedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IGameDestroyedListener> _listenerBuffer;

    public GameDestroyedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameDestroyedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Destroyed.Added());
}

    protected override bool Filter(GameEntity entity) {
        // The Destroyed flag is checked again because it may have been cleared after collection,
        // and the listener component is required because Execute reads it.
        return entity.isDestroyed && entity.hasGameDestroyedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // This is a snapshot, so listeners may change the collection while being notified.
            _listenerBuffer.AddRange(e.gameDestroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
