// Entitas replacement: entities with indexed components, component pools, reference counting and change events.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IComponent { }

    public delegate void EntityComponentChanged(IEntity entity, int index, IComponent component);
    public delegate void EntityComponentReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent);
    public delegate void EntityEvent(IEntity entity);

    public interface IAERC {
        int retainCount { get; }
        void Retain(object owner);
        void Release(object owner);
    }

    public interface IEntity : IAERC {
        bool isEnabled { get; }
        bool HasComponent(int index);
        void RemoveAllComponents();
        void Destroy();
    }

    /// Reference counter that knows its owners: retaining twice or releasing a non-owner throws.
    public sealed class SafeAERC : IAERC {
        readonly IEntity _entity;
        readonly HashSet<object> _owners = new HashSet<object>();

        public SafeAERC(IEntity entity) { _entity = entity; }

        public int retainCount => _owners.Count;

        public void Retain(object owner) {
            if (!_owners.Add(owner)) throw new EntitasException("'" + owner + "' cannot retain " + _entity + "!", "It already retains it.");
        }

        public void Release(object owner) {
            if (!_owners.Remove(owner)) throw new EntitasException("'" + owner + "' cannot release " + _entity + "!", "It does not retain it.");
        }
    }

    public class ContextInfo {
        public readonly string name;
        public readonly string[] componentNames;

        /// <summary>
        /// componentTypes is ignored in this stub; the ContextInfo of Entitas keeps it in a
        /// componentTypes field.
        /// </summary>
        public ContextInfo(string name, string[] componentNames, Type[] componentTypes) {
            this.name = name;
            this.componentNames = componentNames;
        }
    }

    public class EntitasException : Exception {
        public EntitasException(string message, string hint) : base(hint != null ? message + "\n" + hint : message) { }
    }

    public class Entity : IEntity {
        public event EntityComponentChanged OnComponentAdded;
        public event EntityComponentChanged OnComponentRemoved;
        public event EntityComponentReplaced OnComponentReplaced;
        public event EntityEvent OnEntityReleased;
        public event EntityEvent OnDestroyEntity;

        public int creationIndex { get; private set; }
        public bool isEnabled { get; private set; }
        public int retainCount => _aerc.retainCount;

        IComponent[] _components;
        Stack<IComponent>[] _componentPools;
        IAERC _aerc;
        ContextInfo _contextInfo;

        internal void Initialize(int creationIndex, int totalComponents, Stack<IComponent>[] componentPools, ContextInfo contextInfo, IAERC aerc) {
            _components = new IComponent[totalComponents];
            _componentPools = componentPools;
            _contextInfo = contextInfo;
            _aerc = aerc;
            Reactivate(creationIndex);
        }

        internal void Reactivate(int creationIndex) {
            this.creationIndex = creationIndex;
            isEnabled = true;
        }

        string nameOf(int index) => _contextInfo.componentNames[index];

        void checkEnabled(string action, int index) {
            if (!isEnabled) throw new EntitasException("Cannot " + action + " component '" + nameOf(index) + "' of " + this + "!", "The entity is already destroyed.");
        }

        public void AddComponent(int index, IComponent component) {
            checkEnabled("add", index);
            if (HasComponent(index)) throw new EntitasException("Cannot add component '" + nameOf(index) + "' to " + this + "!", "You should check if an entity already has the component before adding it or use entity.ReplaceComponent().");
            _components[index] = component;
            OnComponentAdded?.Invoke(this, index, component);
        }

        public void RemoveComponent(int index) {
            checkEnabled("remove", index);
            if (!HasComponent(index)) throw new EntitasException("Cannot remove component '" + nameOf(index) + "' from " + this + "!", "You should check if an entity has the component before removing it.");
            replace(index, null);
        }

        public void ReplaceComponent(int index, IComponent component) {
            checkEnabled("replace", index);
            if (HasComponent(index)) replace(index, component);
            else if (component != null) AddComponent(index, component);
        }

        void replace(int index, IComponent replacement) {
            var previous = _components[index];
            if (replacement == previous) {
                OnComponentReplaced?.Invoke(this, index, previous, replacement);
                return;
            }
            _components[index] = replacement;
            if (replacement != null) OnComponentReplaced?.Invoke(this, index, previous, replacement);
            else OnComponentRemoved?.Invoke(this, index, previous);
            GetComponentPool(index).Push(previous);
        }

        public IComponent GetComponent(int index) {
            if (!HasComponent(index)) throw new EntitasException("Cannot get component '" + nameOf(index) + "' from " + this + "!", "You should check if an entity has the component before getting it.");
            return _components[index];
        }

        public bool HasComponent(int index) => _components[index] != null;

        public Stack<IComponent> GetComponentPool(int index) => _componentPools[index] ?? (_componentPools[index] = new Stack<IComponent>());

        public IComponent CreateComponent(int index, Type type) {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? pool.Pop() : (IComponent)Activator.CreateInstance(type);
        }

        public T CreateComponent<T>(int index) where T : new() {
            var pool = GetComponentPool(index);
            return pool.Count > 0 ? (T)pool.Pop() : new T();
        }

        public void RemoveAllComponents() {
            for (int i = 0; i < _components.Length; i++) {
                if (_components[i] != null) replace(i, null);
            }
        }

        public void Retain(object owner) => _aerc.Retain(owner);

        public void Release(object owner) {
            _aerc.Release(owner);
            if (_aerc.retainCount == 0) OnEntityReleased?.Invoke(this);
        }

        public void RemoveAllOnEntityReleasedHandlers() => OnEntityReleased = null;

        /// Asks the owning context to destroy this entity.
        public void Destroy() {
            if (!isEnabled) throw new EntitasException("Cannot destroy " + this + "!", "The entity is already destroyed.");
            OnDestroyEntity?.Invoke(this);
        }

        /// Called by the context: disables the entity, removes its components and drops its change handlers.
        internal void InternalDestroy() {
            isEnabled = false;
            RemoveAllComponents();
            OnComponentAdded = null;
            OnComponentRemoved = null;
            OnComponentReplaced = null;
            OnDestroyEntity = null;
        }

        public override string ToString() {
            var names = new List<string>();
            for (int i = 0; _components != null && i < _components.Length; i++) {
                if (_components[i] != null) names.Add(nameOf(i));
            }
            return "Entity_" + creationIndex + "(" + string.Join(", ", names) + ")";
        }
    }
}
