/*
 * Broadcasts each PowerUpDisable component added to a game entity, along with its powerUp field,
 * to every listener on entities in the PowerUpDisableListener group. Filter checks the component
 * again because it can be removed between collection and Execute.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class PowerUpDisableEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IPowerUpDisableListener> _listenerBuffer;

    public PowerUpDisableEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.PowerUpDisableListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IPowerUpDisableListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.PowerUpDisable.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasPowerUpDisable;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.powerUpDisable;
            // The group is copied into _entityBuffer, and each listener entity's list into
            // _listenerBuffer. Callbacks that change the listeners or the group's membership
            // therefore do not disturb these loops.
            foreach (var listenersEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenersEntity.powerUpDisableListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPowerUpDisable(e, component.powerUp);
                }
            }
        }
    }
}
