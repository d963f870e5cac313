/*
 * Notifies an entity's own removal listeners after the Initialize flag is taken off that game
 * entity.
 */
using Entitas;
using System.Collections.Generic;

public sealed class InitializeRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IInitializeRemovedListener> _listenerBuffer;

    public InitializeRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IInitializeRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Initialize.Removed());
}

    protected override bool Filter(GameEntity entity) {
        // An entity whose flag was set again before execution is skipped. So is one without
        // removal listeners, because Execute reads that component.
        return !entity.isInitialize && entity.hasInitializeRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer is cleared for each entity, so no listener is carried over to the next
            // entity. The copy also shields the loop from callbacks that edit the collection.
            _listenerBuffer.AddRange(e.initializeRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnInitializeRemoved(e);
            }
        }
    }
}
