/*
 * Sends each added win condition update to every listener on every entity in the listener group,
 * passing the win condition entity and the amount.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class WinConditionUpdateEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IWinConditionUpdateListener> _listenerBuffer;

    public WinConditionUpdateEventSystem(Contexts contexts) : base(contexts.game) {
        // Listener entities are any that hold the update listener component, whichever entity was
        // updated.
        _listeners = contexts.game.GetGroup(GameMatcher.WinConditionUpdateListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IWinConditionUpdateListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.WinConditionUpdate.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasWinConditionUpdate;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once per changed entity, before the loops over listener entities.
            var component = e.winConditionUpdate;
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.winConditionUpdateListener.value);
                foreach (var listener in _listenerBuffer) {
                    // One update with three listener entities holding one listener each gives
                    // three calls.
                    listener.OnWinConditionUpdate(e, component.winConditionEntity, component.amount);
                }
            }
        }
    }
}
