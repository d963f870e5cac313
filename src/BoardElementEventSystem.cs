/*
 * Calls OnBoardElement on the listeners stored on an entity once it gains the BoardElement flag.
 * Collected entities whose flag was cleared again, or that have no listener component, are
 * filtered out.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoardElementEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IBoardElementListener> _listenerBuffer;

    public BoardElementEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IBoardElementListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.BoardElement.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isBoardElement && entity.hasBoardElementListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Listeners run from this snapshot, so one that unsubscribes itself mid-loop does not
            // change this pass.
            _listenerBuffer.AddRange(e.boardElementListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBoardElement(e);
            }
        }
    }
}
