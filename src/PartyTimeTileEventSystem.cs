/*
 * Calls OnPartyTimeTile on a game entity's own listeners once the PartyTimeTile flag is set on it.
 * Filter keeps only entities that still have the flag and a PartyTimeTileListener. Listeners are
 * copied before the calls, so they may change the listener list while being notified.
 */
using System.Collections.Generic;
using Entitas;

public sealed class PartyTimeTileEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IPartyTimeTileListener> _listenerBuffer;

    public PartyTimeTileEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IPartyTimeTileListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.PartyTimeTile.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isPartyTimeTile && entity.hasPartyTimeTileListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.partyTimeTileListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPartyTimeTile(e);
            }
        }
    }
}
