/*
 * Hands a game entity to its own listeners when the Landed flag is added to it.
 */
using Entitas;
using System.Collections.Generic;

public sealed class LandedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ILandedListener> _listenerBuffer;

    public LandedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ILandedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Landed.Added());
}

    protected override bool Filter(GameEntity entity) {
        // Both conditions are tested at run time. An entity that lost the flag or never had
        // listeners is not notified.
        return entity.isLanded && entity.hasLandedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The reused buffer receives a copy, so a callback that adds or removes listeners on
            // this entity does not break the loop.
            _listenerBuffer.AddRange(e.landedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnLanded(e);
            }
        }
    }
}
