/*
 * Gives typed access to the TileButterfly table, declared with a foreign key to the Tile table and
 * four fields. The numeric getters convert raw field values with Convert.ChangeType. specialEffect
 * holds the key of an Effect row, and specialEffectVal resolves that key through the shared
 * GameDB. TileButterflyTable casts stored rows to TileButterfly on lookup.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using GameDBLibrary;


namespace ZalvaNex
{
    public class TileButterfly : RowBase
    {
        private GameDB m_gameDB;
        public TileButterfly(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public int damageVal
        {
            get
            {
                return (int)Convert.ChangeType(GetValue("damage"), typeof(int));
            }
        }
        public float delayVal
        {
            get
            {
                // A stored double such as 0.25 narrows to 0.25f. A null value throws
                // InvalidCastException because float is a value type.
                return (float)Convert.ChangeType(GetValue("delay"), typeof(float));
            }
        }
        public float rangeVal
        {
            get
            {
                return (float)Convert.ChangeType(GetValue("range"), typeof(float));
            }
        }
        public string specialEffectKeyVal
        {
            get
            {
                // Convert.ChangeType returns null for a null value when the target is string, so
                // an unset reference stays null here and specialEffectVal can test for it.
                return Convert.ChangeType(GetValue("specialEffect"), typeof(string)) as string;
            }
        }
        public Effect specialEffectVal
        {
            get
            {
                // A null key gives a null Effect without touching EffectTable. A non-null key goes
                // through EffectTable.GetByKey, which does not check that the key exists.
                return specialEffectKeyVal == null ? null : m_gameDB.EffectTable.GetByKey(specialEffectKeyVal);
            }
        }
    }

    public static class TileButterflySchema
    {
        public static string TableName = "TileButterfly";
        public static string Fielddamage = "damage";
        public static string Fielddelay = "delay";
        public static string Fieldrange = "range";
        public static string FieldspecialEffect = "specialEffect";
        public static string KeyTileBlueButterfly = "TileBlueButterfly";
        public static string KeyTileGreenButterfly = "TileGreenButterfly";
        public static string KeyTilePurpleButterfly = "TilePurpleButterfly";
        public static string KeyTileRedButterfly = "TileRedButterfly";
        public static string KeyTileYellowButterfly = "TileYellowButterfly";
    }

    public class TileButterflyTable : TableBase
    {
        public TileButterflyTable(Func<string, RowBase> rowFactory) :
            base(TileButterflySchema.TableName, KeyType.Foreign, "Tile", rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
                {
                    { TileButterflySchema.Fielddamage, new FieldBase(TileButterflySchema.Fielddamage, FieldType.Int, false, null) },
                    { TileButterflySchema.Fielddelay, new FieldBase(TileButterflySchema.Fielddelay, FieldType.Float, false, null) },
                    { TileButterflySchema.Fieldrange, new FieldBase(TileButterflySchema.Fieldrange, FieldType.Float, false, null) },
                    { TileButterflySchema.FieldspecialEffect, new FieldBase(TileButterflySchema.FieldspecialEffect, FieldType.Value, false, "Effect") },
                };
        }

        public TileButterfly GetByKey(string key)
        {
            return m_data[key] as TileButterfly;
        }

        public bool TryGetByKey(string key, out TileButterfly row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as TileButterfly;
                return row != null;
            }
            return false;
        }

        public Dictionary<string, TileButterfly> GetRows()
        {
            // Builds a new dictionary on each call. The hard cast throws InvalidCastException if
            // any stored row is not a TileButterfly, unlike the as-casts in the lookups.
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (TileButterfly)entry.Value);        
        }
    }
}
