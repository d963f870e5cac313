/*
 * Calls OnSelectedRemoved on a game entity's own listeners when its Selected flag is cleared.
 * Filter keeps the entity only if the flag is still off and a SelectedRemovedListener exists, so
 * reselecting before Execute suppresses the call.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SelectedRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ISelectedRemovedListener> _listenerBuffer;

    public SelectedRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ISelectedRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Selected.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        return !entity.isSelected && entity.hasSelectedRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The listeners are copied first, so a listener can unsubscribe during its own call
            // without invalidating this enumeration.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.selectedRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSelectedRemoved(e);
            }
        }
    }
}
