/*
 * When the populating effect flag is set on an entity, calls the listeners stored on that entity
 * with the entity itself.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ShowPopulatingEffectEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IShowPopulatingEffectListener> _listenerBuffer;

    public ShowPopulatingEffectEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IShowPopulatingEffectListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.ShowPopulatingEffect.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Both checks run when the system runs, so the flag must still be set and the listener
        // component present.
        return entity.isShowPopulatingEffect && entity.hasShowPopulatingEffectListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Works from a copy, so the listener collection can change during callbacks without
            // affecting this loop.
            _listenerBuffer.AddRange(e.showPopulatingEffectListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShowPopulatingEffect(e);
            }
        }
    }
}
