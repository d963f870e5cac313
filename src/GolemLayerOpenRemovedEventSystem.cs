/*
 * Calls the removal listeners stored on a game entity after its GolemLayerOpen flag is removed,
 * passing the entity to each one.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GolemLayerOpenRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IGolemLayerOpenRemovedListener> _listenerBuffer;

    public GolemLayerOpenRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGolemLayerOpenRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GolemLayerOpen.Removed());
}

    protected override bool Filter(GameEntity entity) {
        // Only entities whose flag is still off at execution and that carry removal listeners get
        // through. An entity whose flag was re-added is skipped.
        return !entity.isGolemLayerOpen && entity.hasGolemLayerOpenRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The copy in the buffer lets a listener unsubscribe during its own call without
            // disturbing this loop.
            _listenerBuffer.AddRange(e.golemLayerOpenRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGolemLayerOpenRemoved(e);
            }
        }
    }
}
