// Entitas replacement: contexts that create, reuse and destroy entities and keep their groups current.
using System;
using System.Collections.Generic;

namespace Entitas {

    public interface IContext {
        void ClearComponentPools();
        void Reset();
    }

    public interface IContext<T> : IContext where T : class, IEntity {
        T CreateEntity();
        T[] GetEntities();
        IGroup<T> GetGroup(IMatcher<T> matcher);
    }

    public interface IContexts {
        IContext[] allContexts { get; }
    }

    public class Context<T> : IContext<T> where T : Entity, new() {
        readonly int _totalComponents;
        readonly int _startCreationIndex;
        readonly ContextInfo _contextInfo;
        readonly Func<IEntity, IAERC> _aercFactory;
        readonly Stack<IComponent>[] _componentPools;
        readonly HashSet<T> _entities = new HashSet<T>();
        readonly Stack<T> _reusableEntities = new Stack<T>();
        readonly HashSet<T> _retainedEntities = new HashSet<T>();
        readonly Dictionary<IMatcher<T>, Group<T>> _groups = new Dictionary<IMatcher<T>, Group<T>>();
        readonly List<Group<T>>[] _groupsForIndex;
        readonly EntityComponentChanged _updateGroups;
        readonly EntityComponentReplaced _updateGroupsReplaced;
        readonly EntityEvent _onEntityReleased;
        readonly EntityEvent _onDestroyEntity;
        int _creationIndex;
        T[] _entitiesCache;

        /// <summary>
        /// Unlike Entitas, the constructor neither checks that contextInfo has totalComponents
        /// names nor makes a default ContextInfo when it is null.
        /// </summary>
        public Context(int totalComponents, int startCreationIndex, ContextInfo contextInfo, Func<IEntity, IAERC> aercFactory) {
            _totalComponents = totalComponents;
            _startCreationIndex = _creationIndex = startCreationIndex;
            _contextInfo = contextInfo;
            _aercFactory = aercFactory;
            _componentPools = new Stack<IComponent>[totalComponents];
            _groupsForIndex = new List<Group<T>>[totalComponents];
            _updateGroups = updateGroups;
            _updateGroupsReplaced = updateGroupsReplaced;
            _onEntityReleased = onEntityReleased;
            _onDestroyEntity = onDestroyEntity;
        }

        public T CreateEntity() {
            T entity;
            if (_reusableEntities.Count > 0) {
                entity = _reusableEntities.Pop();
                entity.Reactivate(_creationIndex++);
            } else {
                entity = new T();
                entity.Initialize(_creationIndex++, _totalComponents, _componentPools, _contextInfo, _aercFactory(entity));
            }
            _entities.Add(entity);
            entity.Retain(this);
            _entitiesCache = null;
            entity.OnComponentAdded += _updateGroups;
            entity.OnComponentRemoved += _updateGroups;
            entity.OnComponentReplaced += _updateGroupsReplaced;
            entity.OnEntityReleased += _onEntityReleased;
            entity.OnDestroyEntity += _onDestroyEntity;
            return entity;
        }

        public T[] GetEntities() {
            if (_entitiesCache == null) {
                _entitiesCache = new T[_entities.Count];
                _entities.CopyTo(_entitiesCache);
            }
            return _entitiesCache;
        }

        public IGroup<T> GetGroup(IMatcher<T> matcher) {
            if (!_groups.TryGetValue(matcher, out var group)) {
                group = new Group<T>(matcher);
                foreach (var entity in GetEntities()) group.HandleEntitySilently(entity);
                _groups.Add(matcher, group);
                foreach (var index in matcher.indices) {
                    (_groupsForIndex[index] ?? (_groupsForIndex[index] = new List<Group<T>>())).Add(group);
                }
            }
            return group;
        }

        /// <summary>
        /// Each group here updates its membership and fires its event before the next group is
        /// updated, while Entitas updates every group for the index first and fires the events
        /// after, so a handler here can see later groups not yet current.
        /// </summary>
        void updateGroups(IEntity entity, int index, IComponent component) {
            var groups = _groupsForIndex[index];
            if (groups == null) return;
            for (int i = 0; i < groups.Count; i++) groups[i].HandleEntity((T)entity, index, component);
        }

        void updateGroupsReplaced(IEntity entity, int index, IComponent previousComponent, IComponent newComponent) {
            var groups = _groupsForIndex[index];
            if (groups == null) return;
            for (int i = 0; i < groups.Count; i++) groups[i].UpdateEntity((T)entity, index, previousComponent, newComponent);
        }

        void onDestroyEntity(IEntity e) {
            var entity = (T)e;
            _entities.Remove(entity);
            _entitiesCache = null;
            entity.InternalDestroy();
            if (entity.retainCount == 1) {
                // Only the context holds it: it can be reused at once.
                entity.OnEntityReleased -= _onEntityReleased;
                _reusableEntities.Push(entity);
                entity.Release(this);
                entity.RemoveAllOnEntityReleasedHandlers();
            } else {
                // Others still hold it: it is reused once the last of them releases it.
                _retainedEntities.Add(entity);
                entity.Release(this);
            }
        }

        void onEntityReleased(IEntity e) {
            var entity = (T)e;
            if (entity.isEnabled) throw new EntitasException("Cannot release " + entity + "!", "An entity can only be released once it is destroyed.");
            entity.RemoveAllOnEntityReleasedHandlers();
            _retainedEntities.Remove(entity);
            _reusableEntities.Push(entity);
        }

        /// <summary>
        /// Unlike Entitas, which throws when entities are still retained after all are destroyed,
        /// this stub leaves them in _retainedEntities without complaint.
        /// </summary>
        void destroyAllEntities() {
            foreach (var entity in GetEntities()) entity.Destroy();
            _entities.Clear();
            _entitiesCache = null;
        }

        public void Reset() {
            destroyAllEntities();
            _creationIndex = _startCreationIndex;
        }

        public void ClearComponentPools() {
            foreach (var pool in _componentPools) pool?.Clear();
        }

        public override string ToString() => _contextInfo.name;
    }
}
