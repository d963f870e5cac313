/*
 * Sends a game entity's health value to the listeners stored on that entity when the Health
 * component is added. Each listener receives both the entity and the value.
 */
using Entitas;
using System.Collections.Generic;

public sealed class HealthEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IHealthListener> _listenerBuffer;

    public HealthEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IHealthListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Health.Added());
}

    protected override bool Filter(GameEntity entity) {
        // Execute reads both components, so an entity collected earlier but missing either one at
        // run time is dropped here.
        return entity.hasHealth && entity.hasHealthListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The value is read once for each entity and then passed unchanged to every one of its
            // listeners.
            var component = e.health;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.healthListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnHealth(e, component.value);
            }
        }
    }
}
