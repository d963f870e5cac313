/*
 * Passes the component's e field to a game entity's own listeners each time a SelectedEntity
 * component is added to that entity. Filter requires both the component and a
 * SelectedEntityListener on the entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class SelectedEntityEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ISelectedEntityListener> _listenerBuffer;

    public SelectedEntityEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ISelectedEntityListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.SelectedEntity.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasSelectedEntity && entity.hasSelectedEntityListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.selectedEntity;
            // Listeners are copied first, so one that unsubscribes during OnSelectedEntity does
            // not break the loop over the others.
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.selectedEntityListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSelectedEntity(e, component.e);
            }
        }
    }
}
