/*
 * Tells every entity that carries a game-activated listener component about each game entity that
 * gains the Activated flag. Listeners receive the activated entity, not the entity they are stored
 * on.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GameActivatedEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IGameActivatedListener> _listenerBuffer;

    public GameActivatedEventSystem(Contexts contexts) : base(contexts.game) {
        // The group follows the listener component, so subscribers added later are found without
        // any registration step here.
        _listeners = contexts.game.GetGroup(GameMatcher.GameActivatedListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IGameActivatedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Activated.Added());
}

    protected override bool Filter(GameEntity entity) {
        return entity.isActivated;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // With two activated entities and three subscriber entities, the listener collections
            // are walked six times. The group snapshot in the buffer keeps callbacks that add or
            // remove subscribers from altering this pass.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.gameActivatedListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnActivated(e);
                }
            }
        }
    }
}
