/*
 * When the shooter tile flag is set, notifies only the listeners attached to that same entity,
 * passing the entity itself.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ShooterTileEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IShooterTileListener> _listenerBuffer;

    public ShooterTileEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IShooterTileListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShooterTile.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // The flag may be cleared again before execution; such entities, and ones without
        // listeners, are dropped.
        return entity.isShooterTile && entity.hasShooterTileListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The snapshot keeps callbacks that edit the listener collection from affecting this
            // loop.
            _listenerBuffer.AddRange(e.shooterTileListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShooterTile(e);
            }
        }
    }
}
