/*
 * Calls OnBoardElementRemoved on an entity's own listeners when its BoardElement flag is cleared.
 * The entity itself is passed, so listeners still see its remaining components.
 */
using System.Collections.Generic;
using Entitas;

public sealed class BoardElementRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IBoardElementRemovedListener> _listenerBuffer;

    public BoardElementRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IBoardElementRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.BoardElement.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Rechecking the flag skips entities that regained BoardElement between collection and
        // Execute.
        return !entity.isBoardElement && entity.hasBoardElementRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The shared buffer is cleared first so listeners of the previous entity are not
            // called again.
            _listenerBuffer.AddRange(e.boardElementRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnBoardElementRemoved(e);
            }
        }
    }
}
