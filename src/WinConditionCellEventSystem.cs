/*
 * When the win condition cell flag is set, calls the listeners stored on that same entity with the
 * entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class WinConditionCellEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IWinConditionCellListener> _listenerBuffer;

    public WinConditionCellEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IWinConditionCellListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.WinConditionCell.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Needs the flag still set and a listener component present when the system runs;
        // otherwise the entity is skipped.
        return entity.isWinConditionCell && entity.hasWinConditionCellListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // Iterating a copy guards the loop against listener edits made during callbacks.
            _listenerBuffer.AddRange(e.winConditionCellListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnWinConditionCell(e);
            }
        }
    }
}
