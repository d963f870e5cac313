/*
 * Sends each added shooter remove-tile component to every listener on every entity in the listener
 * group, not just to the changed entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ShooterRemoveTileEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IShooterRemoveTileListener> _listenerBuffer;

    public ShooterRemoveTileEventSystem(Contexts contexts) : base(contexts.game) {
        // The group stays live, so entities that gain the listener component later are included.
        _listeners = contexts.game.GetGroup(GameMatcher.ShooterRemoveTileListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IShooterRemoveTileListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShooterRemoveTile.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasShooterRemoveTile;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.shooterRemoveTile;
            // GetEntities refills the shared buffer on each pass; two changed entities and three
            // listener entities give six listener-entity visits.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.shooterRemoveTileListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Passes the changed entity plus the tile entity stored in its component.
                    listener.OnShooterRemoveTile(e, component.tileEntity);
                }
            }
        }
    }
}
