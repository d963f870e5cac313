/*
 * Calls the listeners held on a game entity when the Initialize flag is added to it, handing that
 * entity to each listener.
 */
using Entitas;
using System.Collections.Generic;

public sealed class InitializeEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IInitializeListener> _listenerBuffer;

    public InitializeEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IInitializeListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Initialize.Added());
}

    protected override bool Filter(GameEntity entity) {
        // The flag and the listener component are both checked when the system runs. Either may
        // have changed since the entity was collected.
        return entity.isInitialize && entity.hasInitializeListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Callbacks run from this copy, so they can edit the original collection.
            _listenerBuffer.AddRange(e.initializeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnInitialize(e);
            }
        }
    }
}
