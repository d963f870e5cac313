/*
 * Notifies the listeners held on a game entity when the LayerDestroyed flag is added to it. Only
 * that entity's own listeners are called.
 */
using Entitas;
using System.Collections.Generic;

public sealed class LayerDestroyedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ILayerDestroyedListener> _listenerBuffer;

    public LayerDestroyedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ILayerDestroyedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.LayerDestroyed.Added());
}

    protected override bool Filter(GameEntity entity) {
        // Rechecks the flag at execution, in case it was cleared after collection, and requires
        // the listener component that Execute reads.
        return entity.isLayerDestroyed && entity.hasLayerDestroyedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer is cleared and refilled for each entity, so a callback that edits this
            // listener collection does not disturb the loop.
            _listenerBuffer.AddRange(e.layerDestroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLayerDestroyed(e);
            }
        }
    }
}
