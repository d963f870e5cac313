/*
 * Base class that turns the rows of one table of a ZalvaNex or ZalvaNexLogic GameDB into items of
 * type T. Subclasses supply Convert, a lookup by id, the full lists of values and ids, and
 * AddExtraData. Build chains Convert and AddExtraData for a non-null row. Init must run before any
 * lookup: it stores the database and, when caching is on, builds an item for each id from GetIds
 * at once.
 */
using System.Collections.Generic;
using GameDBLibrary;

namespace TelleFen
{
    /// <summary>
    /// Turns the rows of one DB table into data items. With cacheData (the default) every row is
    /// converted once at Init and GetData hands out those items; controllers whose AddExtraData
    /// reads other controllers are built with cacheData false and convert on each request.
    /// </summary>
    public abstract class DataController<T, K> where T : class, new() where K : RowBase
    {
        /// <summary>
        /// Each Init overload sets only one of these two fields and leaves the other as it was.
        /// Subclasses read the one their table lives in.
        /// </summary>
        protected ZalvaNex.GameDB gameDB;
        protected ZalvaNexLogic.GameDB logicDB;
        /// <summary>
        /// Null when caching is off, in which case GetData builds a new item on each call.
        /// </summary>
        protected Dictionary<string, T> cache;

        protected DataController()
        {
        }

        public virtual void Init(ZalvaNex.GameDB gameDB, bool cacheData = true)
        {
            this.gameDB = gameDB;
            // The database is stored before FillCache because FillCache calls the subclass's
            // GetIds and GetById, which read it.
            FillCache(cacheData);
        }

        public virtual void Init(ZalvaNexLogic.GameDB logicDB, bool cacheData = true)
        {
            this.logicDB = logicDB;
            FillCache(cacheData);
        }

        public abstract T Convert(K dbData);
        public abstract K GetById(string id);
        public abstract List<T> GetValues();
        public abstract List<string> GetIds();
        protected abstract void AddExtraData(T data);

        /// <summary>
        /// Null for an empty or unknown id.
        /// </summary>
        public T GetData(string id)
        {
            T data = null;
            if (string.IsNullOrEmpty(id))
            {
                return data;
            }
            if (cache != null)
            {
                // With caching on, an id that is not in the cache returns null and the database is
                // not read.
                cache.TryGetValue(id, out data);
            }
            else
            {
                // Without a cache, the row is looked up and converted again on every call.
                data = Build(GetById(id));
            }
            return data;
        }

        protected List<T> GetValues(Dictionary<string, K> rows)
        {
            List<T> values = new List<T>();
            foreach (KeyValuePair<string, K> row in rows)
            {
                T data = null;
                // Cached items are reused and rows without a cache entry are built on the spot.
                // Items that come out null are left out, so the list can be shorter than the
                // table.
                if (cache == null || !cache.TryGetValue(row.Key, out data))
                {
                    data = Build(row.Value);
                }
                if (data != null)
                {
                    values.Add(data);
                }
            }
            return values;
        }

        protected List<string> GetDBIds(Dictionary<string, K> rows)
        {
            // Returns a new list of the keys, so callers can change it without touching the rows.
            return new List<string>(rows.Keys);
        }

        T Build(K dbData)
        {
            // A null row gives null, and AddExtraData is not called for it.
            T data = dbData != null ? Convert(dbData) : null;
            if (data != null)
            {
                AddExtraData(data);
            }
            return data;
        }

        void FillCache(bool cacheData)
        {
            // The cache stays null until the whole dictionary is built, so any lookup made while
            // building goes to the database. Re-initializing with cacheData false drops the
            // earlier cache.
            cache = null;
            if (cacheData)
            {
                Dictionary<string, T> values = new Dictionary<string, T>();
                List<string> ids = GetIds();
                if (ids != null)
                {
                    foreach (string id in ids)
                    {
                        // A row that converts to null is still stored, with a null value, and
                        // GetData returns null for that id. A repeated id keeps its last build.
                        values[id] = Build(GetById(id));
                    }
                }
                cache = values;
            }
        }
    }
}
