/*
 * Gives typed access to the TileChange table, declared with a foreign key to the Tile table and
 * eight fields: floats for timing and amplitude, an int range, and two enum fields giving a target
 * TelleFen.TileColor and TelleFen.TileType. The float and int getters go through
 * Convert.ChangeType. The enum getters instead unbox the stored value directly, so they depend on
 * the base class storing enum values in a matching type. TileChangeTable casts stored rows to
 * TileChange on lookup.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using GameDBLibrary;


namespace ZalvaNex
{
    public class TileChange : RowBase
    {
        private GameDB m_gameDB;
        public TileChange(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public float amplitudeFactorVal
        {
            get
            {
                return (float)Convert.ChangeType(GetValue("amplitudeFactor"), typeof(float));
            }
        }
        public float amplitudeReductionVal
        {
            get
            {
                return (float)Convert.ChangeType(GetValue("amplitudeReduction"), typeof(float));
            }
        }
        public TelleFen.TileColor changeToColorVal
        {
            get
            {
                // This is an unboxing cast, not a conversion. It works for a boxed TileColor or a
                // boxed value of its underlying integer type. It throws InvalidCastException for a
                // string or another numeric type, and NullReferenceException when the value is
                // null.
                return (TelleFen.TileColor)GetValue("changeToColor");
            }
        }
        public TelleFen.TileType changeToTypeVal
        {
            get
            {
                // Same unboxing rule as changeToColorVal, applied to TelleFen.TileType.
                return (TelleFen.TileType)GetValue("changeToType");
            }
        }
        public float delayVal
        {
            get
            {
                return (float)Convert.ChangeType(GetValue("delay"), typeof(float));
            }
        }
        public float delayToStartVal
        {
            get
            {
                return (float)Convert.ChangeType(GetValue("delayToStart"), typeof(float));
            }
        }
        public int rangeVal
        {
            get
            {
                // range is an int in this table, while TileButterfly stores its range as a float.
                // A stored 2.7 would round to 3 here.
                return (int)Convert.ChangeType(GetValue("range"), typeof(int));
            }
        }
        public float switchTimeVal
        {
            get
            {
                return (float)Convert.ChangeType(GetValue("switchTime"), typeof(float));
            }
        }
    }

    public static class TileChangeSchema
    {
        public static string TableName = "TileChange";
        public static string FieldamplitudeFactor = "amplitudeFactor";
        public static string FieldamplitudeReduction = "amplitudeReduction";
        public static string FieldchangeToColor = "changeToColor";
        public static string FieldchangeToType = "changeToType";
        public static string Fielddelay = "delay";
        public static string FielddelayToStart = "delayToStart";
        public static string Fieldrange = "range";
        public static string FieldswitchTime = "switchTime";
        public static string KeyTileChangeNormal = "TileChangeNormal";
    }

    public class TileChangeTable : TableBase
    {
        public TileChangeTable(Func<string, RowBase> rowFactory) :
            base(TileChangeSchema.TableName, KeyType.Foreign, "Tile", rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
                {
                    { TileChangeSchema.FieldamplitudeFactor, new FieldBase(TileChangeSchema.FieldamplitudeFactor, FieldType.Float, false, null) },
                    { TileChangeSchema.FieldamplitudeReduction, new FieldBase(TileChangeSchema.FieldamplitudeReduction, FieldType.Float, false, null) },
                    { TileChangeSchema.FieldchangeToColor, new FieldBase(TileChangeSchema.FieldchangeToColor, FieldType.Enum, false, typeof(TelleFen.TileColor)) },
                    { TileChangeSchema.FieldchangeToType, new FieldBase(TileChangeSchema.FieldchangeToType, FieldType.Enum, false, typeof(TelleFen.TileType)) },
                    { TileChangeSchema.Fielddelay, new FieldBase(TileChangeSchema.Fielddelay, FieldType.Float, false, null) },
                    { TileChangeSchema.FielddelayToStart, new FieldBase(TileChangeSchema.FielddelayToStart, FieldType.Float, false, null) },
                    { TileChangeSchema.Fieldrange, new FieldBase(TileChangeSchema.Fieldrange, FieldType.Int, false, null) },
                    { TileChangeSchema.FieldswitchTime, new FieldBase(TileChangeSchema.FieldswitchTime, FieldType.Float, false, null) },
                };
        }

        public TileChange GetByKey(string key)
        {
            // Indexes m_data with no existence check; TryGetByKey is the checked path.
            return m_data[key] as TileChange;
        }

        public bool TryGetByKey(string key, out TileChange row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as TileChange;
                return row != null;
            }
            return false;
        }

        public Dictionary<string, TileChange> GetRows()
        {
            // Builds a new dictionary on each call. The hard cast throws if any row is not a
            // TileChange.
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (TileChange)entry.Value);        
        }
    }
}
