/*
 * Forwards each LoseConditionUpdate component added to a game entity to every listener held by any
 * entity in the LoseConditionUpdateListener group. The collector gathers entities between runs.
 * Filter drops entities whose component was removed in the meantime. Execute then passes the
 * changed entity, the component's loseConditionEntity and its amount to each listener.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class LoseConditionUpdateEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<ILoseConditionUpdateListener> _listenerBuffer;

    public LoseConditionUpdateEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.LoseConditionUpdateListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<ILoseConditionUpdateListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.LoseConditionUpdate.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasLoseConditionUpdate;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.loseConditionUpdate;
            foreach (var listenersEntity in _listeners.GetEntities(_entityBuffer)) {
                // Listeners are copied into the reused buffer first, so a callback that changes
                // the listener list does not break the enumeration below.
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenersEntity.loseConditionUpdateListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnLoseConditionUpdate(e, component.loseConditionEntity, component.amount);
                }
            }
        }
    }
}
