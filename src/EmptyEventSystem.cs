/*
 * Hands a game entity to the listeners stored on it when the Empty flag is added to that entity.
 */
using Entitas;
using System.Collections.Generic;

public sealed class EmptyEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IEmptyListener> _listenerBuffer;

    public EmptyEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IEmptyListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Empty.Added());
}

    protected override bool Filter(GameEntity entity) {
        // The flag must still be set when the system runs, and the entity must carry listeners,
        // because Execute reads that component.
        return entity.isEmpty && entity.hasEmptyListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The copy keeps the loop stable if a callback edits the listener collection.
            _listenerBuffer.AddRange(e.emptyListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnEmpty(e);
            }
        }
    }
}
