/*
 * Calls OnActive on the listeners stored on an entity when that entity gains the Active flag.
 * Filter drops collected entities that lost the flag again or carry no listeners.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ActiveEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IActiveListener> _listenerBuffer;

    public ActiveEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IActiveListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Active.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isActive && entity.hasActiveListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Iterating a copy lets a listener change the entity's listener list during its
            // callback without disturbing this pass.
            _listenerBuffer.AddRange(e.activeListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnActive(e);
            }
        }
    }
}
