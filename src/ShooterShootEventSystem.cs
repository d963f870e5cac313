/*
 * Each time a shooter shoot component is added, every listener on any entity in the listener group
 * receives the shooting entity with its position and target.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ShooterShootEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IShooterShootListener> _listenerBuffer;

    public ShooterShootEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.ShooterShootListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IShooterShootListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShooterShoot.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Only drops entities that lost the component before the system ran.
        return entity.hasShooterShoot;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once per changed entity, before the loops over listener entities.
            var component = e.shooterShoot;
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                // Cleared for each listener entity, so each entity calls only its own listeners.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.shooterShootListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnShooterShoot(e, component.position, component.target);
                }
            }
        }
    }
}
