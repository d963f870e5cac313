/*
 * When the you-did-it flag is set on an entity, every listener held by every entity in the
 * listener group is called with that entity.
 */
using System.Collections.Generic;
using Entitas;

public sealed class YouDidItEventSystem : ReactiveSystem<GameEntity> {

    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<IYouDidItListener> _listenerBuffer;

    public YouDidItEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.YouDidItListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<IYouDidItListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.YouDidIt.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities whose flag was cleared before the system ran are skipped.
        return entity.isYouDidIt;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The buffer is refilled from the live group for each changed entity, so listener
            // entities added in earlier callbacks are included.
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.youDidItListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnYouDidIt(e);
                }
            }
        }
    }
}
