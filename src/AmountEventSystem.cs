/*
 * Hands the new Amount value to the listeners stored on the same entity. In Entitas a
 * ReplaceAmount also counts as an Added event, so each value change reaches them.
 */
using System.Collections.Generic;
using Entitas;

public sealed class AmountEventSystem : ReactiveSystem<GameEntity> {

    readonly List<IAmountListener> _listenerBuffer;

    public AmountEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<IAmountListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Amount.Added());
    }

    protected override bool Filter(GameEntity entity) {
        // Entities whose Amount was removed after collection, or that have no listeners, are
        // skipped.
        return entity.hasAmount && entity.hasAmountListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            var component = e.amount;
            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.amountListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnAmount(e, component.value);
            }
        }
    }
}
