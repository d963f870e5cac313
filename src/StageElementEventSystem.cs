/*
 * When the stage element flag is set, calls the listeners attached to that same entity, passing it
 * along.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class StageElementEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IStageElementListener> _listenerBuffer;

    public StageElementEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IStageElementListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.StageElement.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Requires the flag to still be set and a listener component to be present when Execute
        // runs.
        return entity.isStageElement && entity.hasStageElementListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The snapshot stops callbacks from altering the loop's listener list.
            _listenerBuffer.AddRange(e.stageElementListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnStageElement(e);
            }
        }
    }
}
