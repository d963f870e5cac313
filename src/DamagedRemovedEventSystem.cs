/*
 * Notifies an entity's own removal listeners after its Damaged flag is taken away, passing that
 * entity to each of them.
 */
using Entitas;
using System.Collections.Generic;

public sealed class DamagedRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IDamagedRemovedListener> _listenerBuffer;

    public DamagedRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IDamagedRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Damaged.Removed());
}

    protected override bool Filter(GameEntity entity) {
        // The flag is checked again because it may have been added back between collection and
        // execution. Entities without removal listeners are dropped here, because Execute reads
        // that component.
        return !entity.isDamaged && entity.hasDamagedRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.damagedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDamagedRemoved(e);
            }
        }
    }
}
