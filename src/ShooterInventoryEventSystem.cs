/*
 * When a shooter inventory component is added, passes the entity and its inventory to the
 * listeners registered on that same entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ShooterInventoryEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IShooterInventoryListener> _listenerBuffer;

    public ShooterInventoryEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IShooterInventoryListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShooterInventory.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Rechecks when the system runs, so an entity whose inventory was removed again, or that
        // has no listener component, is skipped.
        return entity.hasShooterInventory && entity.hasShooterInventoryListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.shooterInventory;
            _listenerBuffer.Clear();
            // Iterates a copy, so listeners that change the entity's listener collection
            // mid-callback do not disturb this pass.
            _listenerBuffer.AddRange(e.shooterInventoryListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShooterInventory(e, component.inventory);
            }
        }
    }
}
