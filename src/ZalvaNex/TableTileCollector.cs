/*
 * Gives typed access to tile collector data. TileCollector rows carry an animationConfig key,
 * which resolves through the shared GameDB into a TileCollectorAnimationConfig row; that config's
 * row type, schema and table are defined here too, along with the TileCollector schema's name
 * constants. Scalar and string getters convert raw values with Convert.ChangeType. The list
 * getters expect GetValue to return a List<object> of boxed enum values, which they unbox element
 * by element into new typed lists. TileCollectorAnimationConfigTable has no foreign key and two
 * string fields.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using GameDBLibrary;


namespace ZalvaNex
{
    public class TileCollector : RowBase
    {
        private GameDB m_gameDB;
        public TileCollector(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public string animationConfigKeyVal
        {
            get
            {
                return Convert.ChangeType(GetValue("animationConfig"), typeof(string)) as string;
            }
        }
        public TileCollectorAnimationConfig animationConfigVal
        {
            get
            {
                // A null key yields null. Otherwise TileCollectorAnimationConfigTable.GetByKey
                // indexes its rows without checking that the key exists.
                return animationConfigKeyVal == null ? null : m_gameDB.TileCollectorAnimationConfigTable.GetByKey(animationConfigKeyVal);
            }
        }
        public List<TelleFen.TileColor> defaultTileColorsVal
        {
            get
            {
                // If GetValue returns anything other than a List<object>, the as-cast gives null
                // and Select throws ArgumentNullException. Each element is unboxed, so a non-enum
                // element throws InvalidCastException. ToList makes a fresh list on every read, so
                // changing it leaves the row unchanged.
                return (GetValue("defaultTileColors") as List<object>).Select(objVal => (TelleFen.TileColor)objVal).ToList();
            }
        }
        public List<TelleFen.TileType> defualtTileTypesVal
        {
            get
            {
                // The string here must match the data's field name exactly as spelled, the same as
                // TileCollectorSchema.FielddefualtTileTypes. The same list rules apply as in
                // defaultTileColorsVal.
                return (GetValue("defualtTileTypes") as List<object>).Select(objVal => (TelleFen.TileType)objVal).ToList();
            }
        }
        public List<TelleFen.TileColor> doublePointTileColorVal
        {
            get
            {
                return (GetValue("doublePointTileColor") as List<object>).Select(objVal => (TelleFen.TileColor)objVal).ToList();
            }
        }
        public List<TelleFen.TileType> doublePointTileTypesVal
        {
            get
            {
                return (GetValue("doublePointTileTypes") as List<object>).Select(objVal => (TelleFen.TileType)objVal).ToList();
            }
        }
        public bool isTileDestroyerVal
        {
            get
            {
                // Convert.ChangeType accepts a bool, a string such as "True" or "false" in any
                // case, or a number, where any nonzero number gives true.
                return (bool)Convert.ChangeType(GetValue("isTileDestroyer"), typeof(bool));
            }
        }
        public int pointsVal
        {
            get
            {
                // A stored string "10" converts to 10, while null throws InvalidCastException.
                return (int)Convert.ChangeType(GetValue("points"), typeof(int));
            }
        }
    }

    public class TileCollectorAnimationConfig : RowBase
    {
        private GameDB m_gameDB;
        public TileCollectorAnimationConfig(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public string collectAnimationIdVal
        {
            get
            {
                // A null stored value stays null rather than throwing, since string is a reference
                // type.
                return Convert.ChangeType(GetValue("collectAnimationId"), typeof(string)) as string;
            }
        }
        public string doubleCollectAnimationIdVal
        {
            get
            {
                return Convert.ChangeType(GetValue("doubleCollectAnimationId"), typeof(string)) as string;
            }
        }
    }

    public static class TileCollectorAnimationConfigSchema
    {
        public static string TableName = "TileCollectorAnimationConfig";
        public static string FieldcollectAnimationId = "collectAnimationId";
        public static string FielddoubleCollectAnimationId = "doubleCollectAnimationId";
        public static string KeyTileCollectorDefaultAC = "TileCollectorDefaultAC";
    }

    public class TileCollectorAnimationConfigTable : TableBase
    {
        public TileCollectorAnimationConfigTable(Func<string, RowBase> rowFactory) :
            base(TileCollectorAnimationConfigSchema.TableName, KeyType.None, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
                {
                    { TileCollectorAnimationConfigSchema.FieldcollectAnimationId, new FieldBase(TileCollectorAnimationConfigSchema.FieldcollectAnimationId, FieldType.String, false, null) },
                    { TileCollectorAnimationConfigSchema.FielddoubleCollectAnimationId, new FieldBase(TileCollectorAnimationConfigSchema.FielddoubleCollectAnimationId, FieldType.String, false, null) },
                };
        }

        public TileCollectorAnimationConfig GetByKey(string key)
        {
            // Indexes m_data without a ContainsKey check. TryGetByKey returns false instead, both
            // for a missing key and for a row of another type.
            return m_data[key] as TileCollectorAnimationConfig;
        }

        public bool TryGetByKey(string key, out TileCollectorAnimationConfig row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as TileCollectorAnimationConfig;
                return row != null;
            }
            return false;
        }

        public Dictionary<string, TileCollectorAnimationConfig> GetRows()
        {
            // Returns a new dictionary on each call. The hard cast throws InvalidCastException if
            // a stored row is not a TileCollectorAnimationConfig.
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (TileCollectorAnimationConfig)entry.Value);        
        }
    }

    public static class TileCollectorSchema
    {
        public static string TableName = "TileCollector";
        public static string FieldanimationConfig = "animationConfig";
        public static string FielddefaultTileColors = "defaultTileColors";
        public static string FielddefualtTileTypes = "defualtTileTypes";
        public static string FielddoublePointTileColor = "doublePointTileColor";
        public static string FielddoublePointTileTypes = "doublePointTileTypes";
        public static string FieldisTileDestroyer = "isTileDestroyer";
        public static string Fieldpoints = "points";
        public static string KeyTileCollectorAny = "TileCollectorAny";
        public static string KeyTileCollectorBlack = "TileCollectorBlack";
        public static string KeyTileCollectorBlue = "TileCollectorBlue";
        public static string KeyTileCollectorBrown = "TileCollectorBrown";
        public static string KeyTileCollectorGreen = "TileCollectorGreen";
        public static string KeyTileCollectorGrey = "TileCollectorGrey";
        public static string KeyTileCollectorNone = "TileCollectorNone";
        public static string KeyTileCollectorOrange = "TileCollectorOrange";
        public static string KeyTileCollectorPink = "TileCollectorPink";
        public static string KeyTileCollectorPurple = "TileCollectorPurple";
        public static string KeyTileCollectorRed = "TileCollectorRed";
        public static string KeyTileCollectorWhite = "TileCollectorWhite";
        public static string KeyTileCollectorYellow = "TileCollectorYellow";
    }
}
