/*
 * When the collector zone show flag is set on any entity, every listener held by every
 * listener-group entity is called with that entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class TileCollectorZoneShowEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<ITileCollectorZoneShowListener> _listenerBuffer;

    public TileCollectorZoneShowEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.TileCollectorZoneShowListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<ITileCollectorZoneShowListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.TileCollectorZoneShow.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Drops entities whose flag was cleared before the system ran.
        return entity.isTileCollectorZoneShow;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // With no listener entities the outer loop still runs but makes no calls.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.tileCollectorZoneShowListener.value);
                foreach (var listener in _listenerBuffer) {
                    // Only the entity is passed, because the flag holds no data.
                    listener.OnTileCollectorZoneShow(e);
                }
            }
        }
    }
}
