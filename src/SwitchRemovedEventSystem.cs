/*
 * Notifies an entity's own removal listeners once its switch component has been removed.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class SwitchRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ISwitchRemovedListener> _listenerBuffer;

    public SwitchRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ISwitchRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Switch.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // If the component was removed and then added again before execution, hasSwitch is true
        // again, so the entity is skipped.
        return !entity.hasSwitch && entity.hasSwitchRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Only the entity is passed, since the switch component is gone by now.
            _listenerBuffer.AddRange(e.switchRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSwitchRemoved(e);
            }
        }
    }
}
