/*
 * Passes a game entity to its own listeners when the GolemLayerOpen flag is added to it. Entities
 * without those listeners are ignored.
 */
using Entitas;
using System.Collections.Generic;

public sealed class GolemLayerOpenEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IGolemLayerOpenListener> _listenerBuffer;

    public GolemLayerOpenEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IGolemLayerOpenListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.GolemLayerOpen.Added());
}

    protected override bool Filter(GameEntity entity) {
        // The flag is checked again because it may have been removed before the system ran. The
        // listener check guards the read in Execute.
        return entity.isGolemLayerOpen && entity.hasGolemLayerOpenListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Listeners run from a copy, so a callback that changes the collection does not
            // disturb the iteration.
            _listenerBuffer.AddRange(e.golemLayerOpenListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnGolemLayerOpen(e);
            }
        }
    }
}
