/*
 * Forwards each ShooterChangeTile component added to a game entity, with its tile field, to every
 * listener on entities in the ShooterChangeTileListener group. Entities are gathered as the
 * component is added and checked again in Filter. Each one is then announced to all listener
 * entities.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ShooterChangeTileEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IShooterChangeTileListener> _listenerBuffer;

    public ShooterChangeTileEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.ShooterChangeTileListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IShooterChangeTileListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShooterChangeTile.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasShooterChangeTile;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.shooterChangeTile;
            // GetEntities refills the shared _entityBuffer, so no new array is made for each
            // event, and every listener entity receives each changed entity.
            foreach (var listenersEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenersEntity.shooterChangeTileListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnShooterChangeTile(e, component.tile);
                }
            }
        }
    }
}
