/*
 * Sends each added tile collect component to all listeners on every entity in the listener group,
 * along with the tile, collector and perfect-collect values.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class TileCollectEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<ITileCollectListener> _listenerBuffer;

    public TileCollectEventSystem(Contexts contexts) : base(contexts.game) {
        // A live group of listener entities, built once and kept up to date by the context.
        _listeners = contexts.game.GetGroup(GameMatcher.TileCollectListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<ITileCollectListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TileCollect.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasTileCollect;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read before the inner loops, so each listener receives one set of values per changed
            // entity.
            var component = e.tileCollect;
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Each listener entity's own list is copied into the shared buffer before its
                // callbacks run.
                _listenerBuffer.AddRange(entity.tileCollectListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnTileCollect(e, component.tileEntity, component.collectorEntity, component.perfectCollect);
                }
            }
        }
    }
}
