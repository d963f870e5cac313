/*
 * Broadcasts each added or replaced CameraShake component to every listener on every entity in the
 * CameraShakeListener group. Its duration, amount, uiAmount and frequency are passed as separate
 * values.
 */
using System.Collections.Generic;
using Entitas;

public sealed class CameraShakeEventSystem : ReactiveSystem<GameEntity> {

    /// <summary>
    /// Live group of listener entities, read again for each shaking entity.
    /// </summary>
    readonly IGroup<GameEntity> _listeners;
    readonly List<GameEntity> _entityBuffer;
    readonly List<ICameraShakeListener> _listenerBuffer;

    public CameraShakeEventSystem(Contexts contexts) : base(contexts.game) {
        _listeners = contexts.game.GetGroup(GameMatcher.CameraShakeListener);
        _entityBuffer = new List<GameEntity>();
        _listenerBuffer = new List<ICameraShakeListener>();
    }

    protected override ICollector<GameEntity> GetTrigger(IContext<GameEntity> context) {
        return context.CreateCollector(GameMatcher.CameraShake.Added());
    }

    protected override bool Filter(GameEntity entity) {
        return entity.hasCameraShake;
    }

    protected override void Execute(List<GameEntity> entities) {
        foreach (var e in entities) {
            // Read once per shaking entity, so all listeners in the nested loops get the values of
            // that one component.
            var component = e.cameraShake;
            foreach (var entity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(entity.cameraShakeListener.value);
                foreach (var listener in _listenerBuffer) {
                    listener.OnCameraShake(e, component.duration, component.amount, component.uiAmount, component.frequency);
                }
            }
        }
    }
}
