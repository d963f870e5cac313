/*
 * Reacts to the source flag being set: every listener on every listener-group entity is called
 * with each entity that gained the flag.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class SourceEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<ISourceListener> _listenerBuffer;

    public SourceEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.SourceListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<ISourceListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Source.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities cleared again before the system ran are not announced.
        return entity.isSource;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The buffer is refilled from the group for every changed entity, so a listener entity
            // added by a callback appears on the next changed entity's pass.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.sourceListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnSource(e);
                }
            }
        }
    }
}
