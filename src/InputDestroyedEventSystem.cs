/*
 * Calls the destroy listeners stored on an input-context entity when its Destroyed flag is added.
 * This is the input-context version of the per-entity destroy notification.
 */
using Entitas;
using System.Collections.Generic;

public sealed class InputDestroyedEventSystem : ReactiveSystem<InputEntity> {

    readonly List<IInputDestroyedListener> _listenerBuffer;

    public InputDestroyedEventSystem(Contexts contexts) : base(contexts.input) {
        _listenerBuffer = new List<IInputDestroyedListener>();
    }

    protected override ICollector<InputEntity> GetTrigger(IContext<InputEntity> context) {
        return context.CreateCollector(InputMatcher.Destroyed.Added());
}

    protected override bool Filter(InputEntity entity) {
        // The flag is rechecked because it may have been cleared after collection, and the
        // listener component must exist because Execute reads it.
        return entity.isDestroyed && entity.hasInputDestroyedListener;
    }

    protected override void Execute(List<InputEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Iterating a copy keeps the loop valid if a listener edits the collection.
            _listenerBuffer.AddRange(e.inputDestroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
