/*
 * Sends an entity's CurrentVisibleRow value to the listeners stored on that entity whenever the
 * component is added or, since Entitas treats a replace as an add, replaced.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CurrentVisibleRowEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ICurrentVisibleRowListener> _listenerBuffer;

    public CurrentVisibleRowEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ICurrentVisibleRowListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.CurrentVisibleRow.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Both components must still be present at Execute; a row removed after collection
        // produces no call.
        return entity.hasCurrentVisibleRow && entity.hasCurrentVisibleRowListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.currentVisibleRow;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.currentVisibleRowListener.value);
            foreach (var listener in _listenerBuffer) {
                // Each listener receives the entity and the row value read for it just above.
                listener.OnCurrentVisibleRow(e, component.value);
            }
        }
    }
}
