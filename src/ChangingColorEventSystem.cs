/*
 * Calls OnChangingColor on the listeners kept on an entity when it gains the ChangingColor flag.
 * Filter skips entities whose flag was removed again or that have no ChangingColorListener.
 */
using System.Collections.Generic;
using Entitas;

public sealed class ChangingColorEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IChangingColorListener> _listenerBuffer;

    public ChangingColorEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IChangingColorListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ChangingColor.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isChangingColor && entity.hasChangingColorListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // A copy of the list is iterated so listeners may add or remove subscriptions during
            // the call.
            _listenerBuffer.AddRange(e.changingColorListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnChangingColor(e);
            }
        }
    }
}
