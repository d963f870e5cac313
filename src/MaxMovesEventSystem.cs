/*
 * Reports each MaxMoves component added to a gameState entity to every listener on entities in the
 * MaxMovesListener group, passing the changed entity and its count. The system runs on the
 * gameState context rather than game, so both the trigger and the listener group come from
 * contexts.gameState.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class MaxMovesEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IMaxMovesListener> _listenerBuffer;

    public MaxMovesEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.MaxMovesListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IMaxMovesListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.MaxMoves.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasMaxMoves;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.maxMoves;
            foreach (var listenersEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                // Copying into _listenerBuffer first lets a listener add or remove listeners
                // during OnMaxMoves without breaking the loop below.
                _listenerBuffer.AddRange(listenersEntity.maxMovesListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnMaxMoves(e, component.count);
                }
            }
        }
    }
}
