// Entitas replacement: system interfaces, reactive systems over collectors, and Systems that run them in order.
using System.Collections.Generic;

namespace Entitas {

    public interface ISystem { }
    public interface IInitializeSystem : ISystem { void Initialize(); }
    public interface IExecuteSystem : ISystem { void Execute(); }
    public interface ICleanupSystem : ISystem { void Cleanup(); }
    public interface ITearDownSystem : ISystem { void TearDown(); }

    public interface IReactiveSystem : IExecuteSystem {
        void Activate();
        void Deactivate();
        void Clear();
    }

    /// Execute hands the collected entities that pass Filter to Execute(List), each once, then forgets them.
    public abstract class ReactiveSystem<T> : IReactiveSystem where T : class, IEntity {
        readonly ICollector<T> _collector;
        readonly List<T> _buffer = new List<T>();

        protected ReactiveSystem(IContext<T> context) {
            _collector = GetTrigger(context);
        }

        protected abstract ICollector<T> GetTrigger(IContext<T> context);
        protected abstract bool Filter(T entity);
        protected abstract void Execute(List<T> entities);

        public void Activate() => _collector.Activate();
        public void Deactivate() => _collector.Deactivate();
        public void Clear() => _collector.ClearCollectedEntities();

        public void Execute() {
            if (_collector.count == 0) return;
            foreach (var entity in _collector.collectedEntities) {
                if (Filter(entity)) {
                    entity.Retain(this);
                    _buffer.Add(entity);
                }
            }
            _collector.ClearCollectedEntities();
            ReactiveBuffer.Run(this, _buffer, Execute);
        }
    }

    /// A reactive system fed by collectors of several contexts.
    public abstract class MultiReactiveSystem<TEntity, TContexts> : IReactiveSystem where TEntity : class, IEntity where TContexts : class, IContexts {
        readonly ICollector[] _collectors;
        readonly HashSet<TEntity> _collected = new HashSet<TEntity>();
        readonly List<TEntity> _buffer = new List<TEntity>();

        protected MultiReactiveSystem(TContexts contexts) {
            _collectors = GetTrigger(contexts);
        }

        protected abstract ICollector[] GetTrigger(TContexts contexts);
        protected abstract bool Filter(TEntity entity);
        protected abstract void Execute(List<TEntity> entities);

        public void Activate() { foreach (var c in _collectors) c.Activate(); }
        public void Deactivate() { foreach (var c in _collectors) c.Deactivate(); }
        public void Clear() { foreach (var c in _collectors) c.ClearCollectedEntities(); }

        public void Execute() {
            foreach (var collector in _collectors) {
                if (collector.count == 0) continue;
                foreach (var entity in collector.GetCollectedEntities<TEntity>()) {
                    if (Filter(entity) && _collected.Add(entity)) {
                        entity.Retain(this);
                        _buffer.Add(entity);
                    }
                }
                collector.ClearCollectedEntities();
            }
            _collected.Clear();
            ReactiveBuffer.Run(this, _buffer, Execute);
        }
    }

    static class ReactiveBuffer {
        public static void Run<T>(object system, List<T> buffer, System.Action<List<T>> execute) where T : class, IEntity {
            if (buffer.Count == 0) return;
            try {
                execute(buffer);
            } finally {
                foreach (var entity in buffer) entity.Release(system);
                buffer.Clear();
            }
        }
    }

    public class Systems : IInitializeSystem, IExecuteSystem, ICleanupSystem, ITearDownSystem {
        protected readonly List<IInitializeSystem> _initializeSystems = new List<IInitializeSystem>();
        protected readonly List<IExecuteSystem> _executeSystems = new List<IExecuteSystem>();
        protected readonly List<ICleanupSystem> _cleanupSystems = new List<ICleanupSystem>();
        protected readonly List<ITearDownSystem> _tearDownSystems = new List<ITearDownSystem>();

        public virtual Systems Add(ISystem system) {
            if (system is IInitializeSystem initialize) _initializeSystems.Add(initialize);
            if (system is IExecuteSystem execute) _executeSystems.Add(execute);
            if (system is ICleanupSystem cleanup) _cleanupSystems.Add(cleanup);
            if (system is ITearDownSystem tearDown) _tearDownSystems.Add(tearDown);
            return this;
        }

        public virtual void Initialize() { foreach (var s in _initializeSystems) s.Initialize(); }
        public virtual void Execute() { foreach (var s in _executeSystems) s.Execute(); }
        public virtual void Cleanup() { foreach (var s in _cleanupSystems) s.Cleanup(); }
        public virtual void TearDown() { foreach (var s in _tearDownSystems) s.TearDown(); }

        public void ActivateReactiveSystems() => eachReactive(r => r.Activate(), s => s.ActivateReactiveSystems());
        public void DeactivateReactiveSystems() => eachReactive(r => r.Deactivate(), s => s.DeactivateReactiveSystems());
        public void ClearReactiveSystems() => eachReactive(r => r.Clear(), s => s.ClearReactiveSystems());

        void eachReactive(System.Action<IReactiveSystem> onReactive, System.Action<Systems> onSystems) {
            foreach (var system in _executeSystems) {
                if (system is IReactiveSystem reactive) onReactive(reactive);
                if (system is Systems systems) onSystems(systems);
            }
        }
    }
}
