using Entitas;
using System.Collections.Generic;

/// <summary>
/// Broadcasts the loss of the Activated flag on any game entity to all entities holding the
/// matching removal listener component. The deactivated entity is passed to each listener.
/// </summary>
public sealed class GameActivatedRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IGameActivatedRemovedListener> _listenerBuffer;

    public GameActivatedRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.GameActivatedRemovedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IGameActivatedRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Activated.Removed());
}

    protected override bool Filter(GameEntity entity) {
        // Only the flag is rechecked. Subscribers come from the group, so if no entity holds the
        // listener component, nothing is called.
        return !entity.isActivated;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The outer loop runs once per deactivated entity. The group is copied into the buffer
            // each time, so every entity sees the subscribers present at that moment.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Each subscriber's listeners are copied before they are called, so a listener
                // that unsubscribes during the call does not break the loop.
                _listenerBuffer.AddRange(entity.gameActivatedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActivatedRemoved(e);
                }
            }
        }
    }
}
