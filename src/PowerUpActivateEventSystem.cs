/*
 * Forwards each PowerUpActivate component added to a game entity, with its powerUpId, to all
 * listeners on entities in the PowerUpActivateListener group. Entities are collected as the
 * component is added. Execute later walks every collected entity against every listener entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class PowerUpActivateEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IPowerUpActivateListener> _listenerBuffer;

    public PowerUpActivateEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.PowerUpActivateListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IPowerUpActivateListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.PowerUpActivate.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities whose PowerUpActivate was removed after being collected are skipped here, which
        // lets Execute read e.powerUpActivate safely without another check.
        return entity.hasPowerUpActivate;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.powerUpActivate;
            foreach (var listenersEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenersEntity.powerUpActivateListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPowerUpActivate(e, component.powerUpId);
                }
            }
        }
    }
}
