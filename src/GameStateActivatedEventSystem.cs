/*
 * Broadcasts each gameState entity that gains the Activated flag to every gameState entity holding
 * an activated listener component. This is separate from the game-context system of the same kind,
 * because the collector and the group belong to the gameState context.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GameStateActivatedEventSystem : ReactiveSystem<GameStateEntity> {

    readonly IGroup<GameStateEntity> _listeners;
    readonly List<GameStateEntity> _entityBuffer;
    readonly List<IGameStateActivatedListener> _listenerBuffer;

    public GameStateActivatedEventSystem(Contexts contexts) : base(contexts.gameState) {
        // The group keeps the subscribers current as listener components are added or removed.
        _listeners = contexts.gameState.GetGroup(GameStateMatcher.GameStateActivatedListener);
        _entityBuffer = new List<GameStateEntity>();
        _listenerBuffer = new List<IGameStateActivatedListener>();
    }

    protected override ICollector<GameStateEntity> GetTrigger(IContext<GameStateEntity> context) {
        return context.CreateCollector(GameStateMatcher.Activated.Added());
}

    protected override bool Filter(GameStateEntity entity) {
        return entity.isActivated;
    }

    protected override void Execute(List<GameStateEntity> entities) {
        foreach (var e in entities) {
            // Every activated entity is paired with every subscriber: one activation and four
            // subscribers means four listener collections notified. The buffer receives a fresh
            // snapshot for each activated entity.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.gameStateActivatedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActivated(e);
                }
            }
        }
    }
}
