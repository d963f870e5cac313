/*
 * Sends each new Moves value on a gameState entity, with its count, to every listener on entities
 * in the MovesListener group. The collector fires on additions only. Filter checks hasMoves again,
 * because the component may have been removed before the system runs.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class MovesEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IMovesListener> _listenerBuffer;

    public MovesEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.MovesListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IMovesListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Moves.Added());
    }

    protected override bool Filter(GameStateEntity entity) {
        return entity.hasMoves;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            var component = e.moves;
            // For example, one collected entity and two listener entities holding three listeners
            // between them give three OnMoves calls.
            foreach (var listenersEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenersEntity.movesListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnMoves(e, component.count);
                }
            }
        }
    }
}
