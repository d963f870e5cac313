/*
 * Tells an entity's own removal listeners that its win condition cell flag has been cleared.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class WinConditionCellRemovedEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IWinConditionCellRemovedListener> _listenerBuffer;

    public WinConditionCellRemovedEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IWinConditionCellRemovedListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        // Collects entities at the moment the flag is removed.
        return context.CreateCollector(GameMatcher.WinConditionCell.Removed());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities flagged again, and ones without a removal listener component, are filtered out
        // before Execute.
        return !entity.isWinConditionCell && entity.hasWinConditionCellRemovedListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            _listenerBuffer.Clear();
            // The copy lets callbacks change the listener collection without affecting this loop.
            _listenerBuffer.AddRange(e.winConditionCellRemovedListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnWinConditionCellRemoved(e);
            }
        }
    }
}
