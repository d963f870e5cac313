/*
 * For each added tile destroy component, calls every listener on every listener-group entity with
 * the changed entity, its tile entity and its withEffect value.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class TileDestroyEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<ITileDestroyListener> _listenerBuffer;

    public TileDestroyEventSystem(Contexts contexts) : base(contexts.game) {
        // The group of all entities that hold a tile destroy listener component.
        _listeners = contexts.game.GetGroup(GameMatcher.TileDestroyListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<ITileDestroyListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TileDestroy.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasTileDestroy;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.tileDestroy;
            // Two destroy events and four listener entities produce eight buffer fills, each
            // followed by that entity's callbacks.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.tileDestroyListener.value);
                foreach (var listener in _listenerBuffer) {
                    // withEffect is forwarded unchanged; this system does not interpret it.
                    listener.OnTileDestroy(e, component.tileEntity, component.withEffect);
                }
            }
        }
    }
}
