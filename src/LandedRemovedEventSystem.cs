/*
 * Calls the removal listeners stored on a game entity after its Landed flag is removed.
 */
using Entitas;
using System.Collections.Generic;

public sealed class LandedRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ILandedRemovedListener> _listenerBuffer;

    public LandedRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ILandedRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Landed.Removed());
}

    protected override bool Filter(GameEntity entity) {
        // Requires the flag to still be absent when the system runs, so a removal followed by a
        // re-add before execution produces no callback. Entities without removal listeners are
        // skipped as well.
        return !entity.isLanded && entity.hasLandedRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The copy lets a listener detach itself while being called.
            _listenerBuffer.AddRange(e.landedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLandedRemoved(e);
            }
        }
    }
}
