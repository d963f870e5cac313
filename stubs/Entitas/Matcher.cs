// Entitas replacement: matchers select entities by the components they have (all of, any of, none of).
using System.Collections.Generic;
using System.Linq;

namespace Entitas {

    public interface IMatcher<T> where T : class, IEntity {
        int[] indices { get; }
        bool Matches(T entity);
    }

    public interface INoneOfMatcher<T> : IMatcher<T> where T : class, IEntity { }

    public interface IAnyOfMatcher<T> : INoneOfMatcher<T> where T : class, IEntity {
        INoneOfMatcher<T> NoneOf(params int[] indices);
        INoneOfMatcher<T> NoneOf(params IMatcher<T>[] matchers);
    }

    public interface IAllOfMatcher<T> : IAnyOfMatcher<T> where T : class, IEntity { }

    public class Matcher<T> : IAllOfMatcher<T> where T : class, IEntity {
        int[] _allOf = new int[0], _anyOf = new int[0], _noneOf = new int[0];
        int _hash;

        /// Used only to print the matcher.
        public string[] componentNames { get; set; }

        public int[] indices => _allOf.Concat(_anyOf).Concat(_noneOf).Distinct().ToArray();

        public static IAllOfMatcher<T> AllOf(params int[] indices) => new Matcher<T> { _allOf = distinct(indices) };
        public static IAllOfMatcher<T> AllOf(params IMatcher<T>[] matchers) => new Matcher<T> { _allOf = merge(matchers), componentNames = namesOf(matchers) };
        public static IAnyOfMatcher<T> AnyOf(params int[] indices) => new Matcher<T> { _anyOf = distinct(indices) };
        public static IAnyOfMatcher<T> AnyOf(params IMatcher<T>[] matchers) => new Matcher<T> { _anyOf = merge(matchers), componentNames = namesOf(matchers) };

        public INoneOfMatcher<T> NoneOf(params int[] indices) {
            _noneOf = distinct(indices);
            _hash = 0;
            return this;
        }

        public INoneOfMatcher<T> NoneOf(params IMatcher<T>[] matchers) {
            componentNames = componentNames ?? namesOf(matchers);
            return NoneOf(merge(matchers));
        }

        public bool Matches(T entity) {
            foreach (var i in _allOf) if (!entity.HasComponent(i)) return false;
            foreach (var i in _noneOf) if (entity.HasComponent(i)) return false;
            // An empty AnyOf list counts as no AnyOf part, so AnyOf() with no indices matches
            // every entity that passes the other parts; in Entitas such a matcher matches none.
            if (_anyOf.Length == 0) return true;
            foreach (var i in _anyOf) if (entity.HasComponent(i)) return true;
            return false;
        }

        static int[] distinct(IEnumerable<int> indices) => indices.Distinct().OrderBy(i => i).ToArray();
        /// <summary>
        /// Entitas throws unless each merged matcher has exactly one index; here matchers of any
        /// size are merged without a check.
        /// </summary>
        static int[] merge(IMatcher<T>[] matchers) => distinct(matchers.SelectMany(m => m.indices));
        static string[] namesOf(IMatcher<T>[] matchers) => matchers.OfType<Matcher<T>>().Select(m => m.componentNames).FirstOrDefault(n => n != null);

        // Matchers with the same indices are equal, so a context hands them the same group.
        public override bool Equals(object obj) =>
            ReferenceEquals(this, obj) || obj is Matcher<T> other && _allOf.SequenceEqual(other._allOf) && _anyOf.SequenceEqual(other._anyOf) && _noneOf.SequenceEqual(other._noneOf);

        public override int GetHashCode() {
            if (_hash != 0) return _hash;
            int hash = 17;
            foreach (var list in new[] { _allOf, _anyOf, _noneOf }) {
                hash = hash * 31 + list.Length;
                foreach (var i in list) hash = hash * 31 + i;
            }
            return _hash = hash;
        }

        public override string ToString() {
            string part(string name, int[] list) => list.Length == 0 ? null
                : name + "(" + string.Join(", ", list.Select(i => componentNames != null && i < componentNames.Length ? componentNames[i] : i.ToString())) + ")";
            return string.Join(".", new[] { part("AllOf", _allOf), part("AnyOf", _anyOf), part("NoneOf", _noneOf) }.Where(p => p != null));
        }
    }
}
