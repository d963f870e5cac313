/*
 * Notifies the finish listeners held by a game entity when the Finished flag is added to it. Each
 * collected entity is processed once per run.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GameFinishedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IGameFinishedListener> _listenerBuffer;

    public GameFinishedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGameFinishedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Finished.Added());
}

    protected override bool Filter(GameEntity entity) {
        // Both the flag and the listener component must be present when the system runs. Entities
        // that lack either are left out.
        return entity.isFinished && entity.hasGameFinishedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The reused buffer takes a copy, so callbacks can edit the original list.
            _listenerBuffer.AddRange(e.gameFinishedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnFinished(e);
            }
        }
    }
}
