/*
 * Notifies every listener on entities in the PartyTimeRemovedListener group when the PartyTime
 * flag is cleared on any game entity. The trigger is the removal of the flag. Filter drops
 * entities on which the flag was set again before Execute. The callback receives only the entity,
 * since a flag carries no data.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PartyTimeRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IPartyTimeRemovedListener> _listenerBuffer;

    public PartyTimeRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.PartyTimeRemovedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IPartyTimeRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.PartyTime.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.isPartyTime;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Each collected entity is announced to every listener entity in the group, one after
            // another.
            foreach (var listenersEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenersEntity.partyTimeRemovedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnPartyTimeRemoved(e);
                }
            }
        }
    }
}
