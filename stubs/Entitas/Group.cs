// Entitas replacement: a group holds the context's entities that its matcher matches, updated as components change.
using System.Collections;
using System.Collections.Generic;

namespace Entitas {

    public delegate void GroupChanged<T>(IGroup<T> group, T entity, int index, IComponent component) where T : class, IEntity;

    public interface IGroup<T> : IEnumerable<T> where T : class, IEntity {
        event GroupChanged<T> OnEntityAdded;
        event GroupChanged<T> OnEntityRemoved;
        int count { get; }
        T[] GetEntities();
        List<T> GetEntities(List<T> buffer);
        T GetSingleEntity();
    }

    public class Group<T> : IGroup<T> where T : class, IEntity {
        public event GroupChanged<T> OnEntityAdded;
        public event GroupChanged<T> OnEntityRemoved;

        readonly HashSet<T> _entities = new HashSet<T>();
        T[] _entitiesCache;

        public Group(IMatcher<T> matcher) { this.matcher = matcher; }

        public IMatcher<T> matcher { get; }
        public int count => _entities.Count;

        public void HandleEntitySilently(T entity) {
            if (matcher.Matches(entity)) add(entity);
            else remove(entity);
        }

        public void HandleEntity(T entity, int index, IComponent component) {
            if (matcher.Matches(entity)) {
                if (add(entity)) OnEntityAdded?.Invoke(this, entity, index, component);
            } else if (remove(entity)) {
                OnEntityRemoved?.Invoke(this, entity, index, component);
            }
        }

        /// A replaced component counts as removed and added again.
        public void UpdateEntity(T entity, int index, IComponent previousComponent, IComponent newComponent) {
            if (!_entities.Contains(entity)) return;
            OnEntityRemoved?.Invoke(this, entity, index, previousComponent);
            OnEntityAdded?.Invoke(this, entity, index, newComponent);
        }

        /// <summary>
        /// Unlike Entitas, whose groups retain each entity they add and release it on removal, this
        /// group holds entities without retaining them, so membership does not count toward
        /// retainCount when the context destroys an entity.
        /// </summary>
        bool add(T entity) {
            if (!_entities.Add(entity)) return false;
            _entitiesCache = null;
            return true;
        }

        bool remove(T entity) {
            if (!_entities.Remove(entity)) return false;
            _entitiesCache = null;
            return true;
        }

        public T[] GetEntities() {
            if (_entitiesCache == null) {
                _entitiesCache = new T[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        public List<T> GetEntities(List<T> buffer) {
            buffer.Clear();
            buffer.AddRange(_entities);
            return buffer;
        }

        public T GetSingleEntity() {
            if (_entities.Count == 0) return null;
            if (_entities.Count > 1) throw new EntitasException("Cannot get the single entity from " + this + "!", "The group contains " + _entities.Count + " entities.");
            foreach (var entity in _entities) return entity;
            return null;
        }

        public IEnumerator<T> GetEnumerator() => _entities.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _entities.GetEnumerator();

        public override string ToString() => "Group(" + matcher + ")";
    }
}
