/*
 * Calls OnMovable on a game entity's own listeners when the Movable flag is set on it. Filter
 * keeps only entities that still carry the flag and have a MovableListener, because the flag can
 * be cleared between collection and Execute.
 */
using System.Collections.Generic;
using Entitas;

public sealed class MovableEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IMovableListener> _listenerBuffer;

    public MovableEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IMovableListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Movable.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isMovable && entity.hasMovableListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.movableListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnMovable(e);
            }
        }
    }
}
