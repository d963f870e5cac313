/*
 * Counterpart for the flag being cleared: the entity's own removal listeners are told once the
 * populating effect flag is gone.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class ShowPopulatingEffectRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IShowPopulatingEffectRemovedListener> _listenerBuffer;

    public ShowPopulatingEffectRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IShowPopulatingEffectRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        // Removed collects entities that lose the flag; no data is passed because a flag carries
        // none.
        return context.CreateCollector(GameMatcher.ShowPopulatingEffect.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Skips entities whose flag was set again before execution, or that carry no removal
        // listener.
        return !entity.isShowPopulatingEffect && entity.hasShowPopulatingEffectRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.showPopulatingEffectRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnShowPopulatingEffectRemoved(e);
            }
        }
    }
}
