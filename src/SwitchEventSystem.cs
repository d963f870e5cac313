/*
 * When a switch component is added, hands its target tile, amplitude, time and delay to the
 * listeners stored on the same entity.
 */
using System.Collections.Generic;
using Entitas;
using TelleFen;

public sealed class SwitchEventSystem : ReactiveSystem<GameEntity> {

    readonly List<ISwitchListener> _listenerBuffer;

    public SwitchEventSystem(Contexts contexts) : base(contexts.game) {
        _listenerBuffer = new List<ISwitchListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.Switch.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasSwitch && entity.hasSwitchListener;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // The @ escapes the keyword switch; the component is read once before the listener
            // loop.
            var component = e.@switch;
            _listenerBuffer.Clear();
            // The copy keeps callbacks that edit the listener collection out of this loop.
            _listenerBuffer.AddRange(e.switchListener.value);
            foreach (var listener in _listenerBuffer) {
                listener.OnSwitch(e, component.changeToTile, component.amplitude, component.time, component.delay);
            }
        }
    }
}
