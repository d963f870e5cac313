// Replacement for GameDBLibrary (the game DB library, not served anywhere): DB, tables, rows and fields read from JSON.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GameDBLibrary
{
    public class FieldBase
    {
        readonly FieldType type;
        readonly bool isList;
        // A table name for references, an enum type for enum fields, or null.
        readonly object refTable;

        public FieldBase(string name, FieldType type, bool isList = false, object refTableName = null)
        {
            this.type = type; this.isList = isList; refTable = refTableName;
        }

        public FieldBase(string name, FieldType type, bool isArray, string refTable) : this(name, type, isArray, (object)refTable) { }

        Type EnumType => refTable is Type t && t.IsEnum ? t : null;

        // What a row that leaves the field out reads: what the getters can cast or convert without failing.
        internal object Default()
        {
            if (isList) return new List<object>();
            if (EnumType != null) return Enum.ToObject(EnumType, 0);
            switch (type)
            {
                case FieldType.Bool: case FieldType.BOOL: case FieldType.Boolean: case FieldType.BOOLEAN: case FieldType._Bool:
                    return false;
                case FieldType.Int: case FieldType.INT: case FieldType.Integer: case FieldType.INTEGER: case FieldType.Int32:
                case FieldType.Int64: case FieldType._Int: case FieldType.SmallInt: case FieldType.Float: case FieldType.FLOAT:
                case FieldType.FloatNumber:
                    return 0L;
                case FieldType.Vector2: return new Vector2();
                case FieldType.Vector3: return new Vector3();
                default: return null;
            }
        }

        internal object Read(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Null: case JTokenType.Undefined: return Default();
                case JTokenType.Array: return token.Select(Read).ToList();
                case JTokenType.Object: return ReadStruct((JObject)token);
            }
            var value = ((JValue)token).Value;
            if (EnumType != null)
                return value is string s ? Enum.Parse(EnumType, s, true) : Enum.ToObject(EnumType, Convert.ToInt64(value));
            return value;
        }

        object ReadStruct(JObject o)
        {
            float F(string k) => o.Value<float?>(k) ?? 0f;
            if (o.ContainsKey("r")) return new Color(o.Value<byte>("r"), o.Value<byte>("g"), o.Value<byte>("b"), o.Value<byte?>("a") ?? 255);
            if (type == FieldType.Vector2) return new Vector2(F("x"), F("y"));
            if (type == FieldType.Vector3) return new Vector3(F("x"), F("y"), F("z"));
            if (o.ContainsKey("w")) return new Vector4(F("x"), F("y"), F("z"), F("w"));
            return o.ContainsKey("z") ? new Vector3(F("x"), F("y"), F("z")) : (object)new Vector2(F("x"), F("y"));
        }
    }

    public class RowBase
    {
        internal readonly Dictionary<string, object> values = new Dictionary<string, object>();
        internal TableBase table;

        public string Name { get; }

        public RowBase(string key) { Name = key; }

        public object GetValue(string field)
        {
            if (values.TryGetValue(field, out var value)) return value;
            return table != null && table.Fields.TryGetValue(field, out var f) ? f.Default() : null;
        }
    }

    public class TableBase
    {
        protected Dictionary<string, FieldBase> m_fields = new Dictionary<string, FieldBase>();
        protected Dictionary<string, RowBase> m_data = new Dictionary<string, RowBase>();
        readonly Func<string, RowBase> rowFactory;
        internal Dictionary<string, FieldBase> Fields => m_fields;

        // The key type and parent table only describe the DB's layout; rows are keyed by their JSON key.
        public TableBase(string name, KeyType keyType, object parent, Func<string, RowBase> rowFactory)
        {
            this.rowFactory = rowFactory;
        }

        // Replaces every row with the rows of { "<rowKey>": { "<field>": value } }.
        internal void Import(JObject rows)
        {
            m_data.Clear();
            if (rows == null) return;
            foreach (var entry in rows)
            {
                var row = rowFactory(entry.Key);
                row.table = this;
                foreach (var field in (JObject)entry.Value)
                {
                    var f = m_fields.TryGetValue(field.Key, out var def) ? def : new FieldBase(field.Key, FieldType.Value);
                    row.values[field.Key] = f.Read(field.Value);
                }
                m_data[entry.Key] = row;
            }
        }
    }

    public class GameDBBase
    {
        public Dictionary<string, TableBase> Tables { get; } = new Dictionary<string, TableBase>();
        public string Name { get; }
        public Logger Logger { get; set; }
        public event Action OnDBLoaded;

        public GameDBBase(string name, string dbName) { Name = name; }

        // Fills every registered table from { "<TableName>": { "<rowKey>": { "<field>": value } } }; returns the error, if any.
        public Exception Import(string json, bool notify = true)
        {
            try
            {
                var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None };
                var root = JObject.Load(reader);
                foreach (var table in Tables) table.Value.Import(root[table.Key] as JObject);
            }
            catch (Exception e)
            {
                Logger?.LogException(e);
                return e;
            }
            if (notify) OnDBLoaded?.Invoke();
            return null;
        }
    }
}
