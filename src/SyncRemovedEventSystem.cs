/*
 * Reacts to the sync flag being cleared by calling the removal listeners attached to that entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class SyncRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ISyncRemovedListener> _listenerBuffer;

    public SyncRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ISyncRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Sync.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Both conditions are checked when the system runs, so an entity flagged again since the
        // removal is ignored.
        return !entity.isSync && entity.hasSyncRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The buffer is reused across entities and cleared first, so one entity's listeners
            // never carry into the next.
            _listenerBuffer.AddRange(e.syncRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSyncRemoved(e);
            }
        }
    }
}
