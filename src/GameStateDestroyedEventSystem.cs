/*
 * Calls the destroy listeners stored on a gameState entity when its Destroyed flag is added. Only
 * that entity's own listeners are notified.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GameStateDestroyedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly List<IGameStateDestroyedListener> _listenerBuffer;

    public GameStateDestroyedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listenerBuffer = new List<IGameStateDestroyedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Destroyed.Added());
}

    protected override bool Filter(GameStateEntity entity) {
        // Both checks run at execution time: the flag may have been cleared after collection, and
        // Execute needs the listener component present.
        return entity.isDestroyed && entity.hasGameStateDestroyedListener;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The snapshot in the buffer means a listener that edits this collection does not
            // affect the current loop.
            _listenerBuffer.AddRange(e.gameStateDestroyedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnDestroyed(e);
            }
        }
    }
}
