/*
 * Pushes the value of each Position component added to a game entity to the listeners held by that
 * entity. Filter requires both the position and a PositionListener on the same entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class PositionEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IPositionListener> _listenerBuffer;

    public PositionEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IPositionListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Position.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasPosition && entity.hasPositionListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.position;
            // One listener buffer is reused across all entities, so no new list is allocated for
            // each event, and clearing it keeps each entity's listeners separate.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.positionListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnPosition(e, component.value);
            }
        }
    }
}
