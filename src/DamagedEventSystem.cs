/*
 * Calls the listeners stored on a game entity when the Damaged flag is added to it. Each collected
 * entity is handled once per run, and only its own listeners receive it.
 */
using Entitas;
using System.Collections.Generic;

public sealed class DamagedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IDamagedListener> _listenerBuffer;

    public DamagedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IDamagedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Damaged.Added());
}

    protected override bool Filter(GameEntity entity) {
        return entity.isDamaged && entity.hasDamagedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The listeners are copied into the reused buffer first, so a callback that changes
            // this entity's listener collection does not disturb the loop below.
            _listenerBuffer.AddRange(e.damagedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDamaged(e);
            }
        }
    }
}
