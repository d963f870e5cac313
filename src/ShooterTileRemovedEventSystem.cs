/*
 * Reacts to the shooter tile flag being cleared by calling the removal listeners held on that same
 * entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ShooterTileRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IShooterTileRemovedListener> _listenerBuffer;

    public ShooterTileRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IShooterTileRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShooterTile.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Requiring the flag to still be absent skips entities that had it set again before this
        // system ran.
        return !entity.isShooterTile && entity.hasShooterTileRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The copy isolates the loop from listeners that unregister during their callback.
            _listenerBuffer.AddRange(e.shooterTileRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShooterTileRemoved(e);
            }
        }
    }
}
