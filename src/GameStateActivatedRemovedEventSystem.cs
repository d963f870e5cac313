using Entitas;
using System.Collections.Generic;

/// <summary>
/// Tells every gameState entity holding a removal listener component when any gameState entity
/// loses its Activated flag. The deactivated entity is what the listeners receive.
/// </summary>
public sealed class GameStateActivatedRemovedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IGameStateActivatedRemovedListener> _listenerBuffer;

    public GameStateActivatedRemovedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.GameStateActivatedRemovedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IGameStateActivatedRemovedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Activated.Removed());
}

    protected override bool Filter(GameStateEntity entity) {
        // The Filter only confirms that the flag is still absent, because subscriber presence is
        // decided by the group. If the flag was restored before execution, no callback happens.
        return !entity.isActivated;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // The group is copied into the reused entity buffer for each deactivated entity.
            // Subscribers added or removed by a callback are therefore seen only on the next
            // deactivated entity.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying the listener collection first lets a listener detach itself safely
                // during the call.
                _listenerBuffer.AddRange(entity.gameStateActivatedRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActivatedRemoved(e);
                }
            }
        }
    }
}
