/*
 * Broadcasts the removal of the DelayedAddMoves flag to every entity that holds a removal listener
 * component. The changed entity is passed to them, and listeners stored on the changed entity
 * itself play no part.
 */
using Entitas;
using System.Collections.Generic;

public sealed class DelayedAddMovesRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IDelayedAddMovesRemovedListener> _listenerBuffer;

    public DelayedAddMovesRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        // The cached group always holds the current set of subscriber entities, so no scan of the
        // context is needed.
        _listeners = contexts.game.GetGroup(GameMatcher.DelayedAddMovesRemovedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IDelayedAddMovesRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.DelayedAddMoves.Removed());
}

    protected override bool Filter(GameEntity entity) {
        return !entity.isDelayedAddMoves;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Every triggering entity reaches every subscriber entity: two triggers and three
            // subscribers give six passes. GetEntities refills the reused buffer with a snapshot.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.delayedAddMovesRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnDelayedAddMovesRemoved(e);
                }
            }
        }
    }
}
