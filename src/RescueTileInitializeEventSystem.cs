/*
 * Announces each game entity on which the RescueTileInitialize flag is set to every listener on
 * entities in the RescueTileInitializeListener group. Filter drops entities whose flag was cleared
 * before Execute. Because the flag has no fields, listeners receive only the entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class RescueTileInitializeEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IRescueTileInitializeListener> _listenerBuffer;

    public RescueTileInitializeEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.RescueTileInitializeListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IRescueTileInitializeListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.RescueTileInitialize.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isRescueTileInitialize;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // For example, two flagged entities and one listener entity holding two listeners
            // result in four OnRescueTileInitialize calls.
            foreach (var listenersEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenersEntity.rescueTileInitializeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnRescueTileInitialize(e);
                }
            }
        }
    }
}
