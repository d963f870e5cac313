/*
 * Notifies an entity's own removal listeners once its Empty flag has been removed and is still
 * absent when the system runs.
 */
using Entitas;
using System.Collections.Generic;

public sealed class EmptyRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IEmptyRemovedListener> _listenerBuffer;

    public EmptyRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IEmptyRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Empty.Removed());
}

    protected override bool Filter(GameEntity entity) {
        return !entity.isEmpty && entity.hasEmptyRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The shared buffer is cleared for each entity first, so listeners of one entity are
            // never called with another entity.
            _listenerBuffer.AddRange(e.emptyRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnEmptyRemoved(e);
            }
        }
    }
}
