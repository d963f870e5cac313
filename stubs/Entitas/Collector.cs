// Entitas replacement: triggers and collectors, which gather the entities that enter or leave groups.
using System.Collections.Generic;
using System.Linq;

namespace Entitas {

    public enum GroupEvent : byte { Added, Removed, AddedOrRemoved }

    public struct TriggerOnEvent<T> where T : class, IEntity {
        public readonly IMatcher<T> matcher;
        public readonly GroupEvent groupEvent;

        public TriggerOnEvent(IMatcher<T> matcher, GroupEvent groupEvent) {
            this.matcher = matcher;
            this.groupEvent = groupEvent;
        }
    }

    public static class TriggerOnEventMatcherExtension {
        public static TriggerOnEvent<T> Added<T>(this IMatcher<T> matcher) where T : class, IEntity => new TriggerOnEvent<T>(matcher, GroupEvent.Added);
        public static TriggerOnEvent<T> Removed<T>(this IMatcher<T> matcher) where T : class, IEntity => new TriggerOnEvent<T>(matcher, GroupEvent.Removed);
        public static TriggerOnEvent<T> AddedOrRemoved<T>(this IMatcher<T> matcher) where T : class, IEntity => new TriggerOnEvent<T>(matcher, GroupEvent.AddedOrRemoved);
    }

    public static class CollectorContextExtension {
        public static ICollector<T> CreateCollector<T>(this IContext<T> context, IMatcher<T> matcher) where T : class, IEntity =>
            context.CreateCollector(matcher.Added());

        public static ICollector<T> CreateCollector<T>(this IContext<T> context, params TriggerOnEvent<T>[] triggers) where T : class, IEntity =>
            new Collector<T>(triggers.Select(t => context.GetGroup(t.matcher)).ToArray(), triggers.Select(t => t.groupEvent).ToArray());
    }

    public interface ICollector {
        int count { get; }
        void Activate();
        void Deactivate();
        void ClearCollectedEntities();
        IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity;
    }

    public interface ICollector<T> : ICollector where T : class, IEntity {
        HashSet<T> collectedEntities { get; }
    }

    /// Collects (and retains) each entity its groups report for their event, until cleared. Starts active.
    public class Collector<T> : ICollector<T> where T : class, IEntity {
        readonly IGroup<T>[] _groups;
        readonly GroupEvent[] _groupEvents;
        readonly GroupChanged<T> _addEntity;

        /// <summary>
        /// Unlike Entitas, which throws when groups and groupEvents differ in length, this
        /// constructor does not check them; Activate then pairs each group with the event at the
        /// same position.
        /// </summary>
        public Collector(IGroup<T>[] groups, GroupEvent[] groupEvents) {
            _groups = groups;
            _groupEvents = groupEvents;
            _addEntity = addEntity;
            Activate();
        }

        public HashSet<T> collectedEntities { get; } = new HashSet<T>();
        public int count => collectedEntities.Count;

        public void Activate() {
            for (int i = 0; i < _groups.Length; i++) {
                var group = _groups[i];
                group.OnEntityAdded -= _addEntity;
                group.OnEntityRemoved -= _addEntity;
                if (_groupEvents[i] != GroupEvent.Removed) group.OnEntityAdded += _addEntity;
                if (_groupEvents[i] != GroupEvent.Added) group.OnEntityRemoved += _addEntity;
            }
        }

        public void Deactivate() {
            foreach (var group in _groups) {
                group.OnEntityAdded -= _addEntity;
                group.OnEntityRemoved -= _addEntity;
            }
            ClearCollectedEntities();
        }

        public IEnumerable<TCast> GetCollectedEntities<TCast>() where TCast : class, IEntity => collectedEntities.Cast<TCast>();

        public void ClearCollectedEntities() {
            foreach (var entity in collectedEntities) entity.Release(this);
            collectedEntities.Clear();
        }

        void addEntity(IGroup<T> group, T entity, int index, IComponent component) {
            if (collectedEntities.Add(entity)) entity.Retain(this);
        }
    }
}
