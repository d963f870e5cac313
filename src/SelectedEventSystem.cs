/*
 * Calls OnSelected on a game entity's own listeners when its Selected flag is set. Filter skips
 * entities that were deselected before Execute or have no SelectedListener. Listeners are copied
 * before the calls, so they can change the list while being notified.
 */
using System.Collections.Generic;
using Entitas;

public sealed class SelectedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ISelectedListener> _listenerBuffer;

    public SelectedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ISelectedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Selected.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.isSelected && entity.hasSelectedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.selectedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSelected(e);
            }
        }
    }
}
