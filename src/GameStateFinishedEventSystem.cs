/*
 * Notifies the finish listeners held on a gameState entity once its Finished flag is added. The
 * entity itself is passed to each listener.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GameStateFinishedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly List<IGameStateFinishedListener> _listenerBuffer;

    public GameStateFinishedEventSystem(Contexts contexts) : base(contexts.gameState) {
        _listenerBuffer = new List<IGameStateFinishedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Finished.Added());
}

    protected override bool Filter(GameStateEntity entity) {
        // Entities whose flag was cleared again before the run, or that carry no finish listeners,
        // are skipped.
        return entity.isFinished && entity.hasGameStateFinishedListener;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Clearing the buffer and then copying means each entity's listeners are called alone,
            // and they may edit their own collection safely.
            _listenerBuffer.AddRange(e.gameStateFinishedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnFinished(e);
            }
        }
    }
}
