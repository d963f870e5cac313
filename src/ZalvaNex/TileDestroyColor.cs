/*
 * Wraps one TileDestroyColor row: an int damage, float delay and delayOffset values, and a
 * specialEffect key. specialEffectVal resolves that key to an Effect through the EffectTable of
 * the GameDB passed to the constructor.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileDestroyColor : RowBase
    {
        private GameDB m_gameDB;

        public TileDestroyColor(string key, GameDB gameDB)
            : base(key)
        {
            m_gameDB = gameDB;
        }

        public int damageVal
        {
            get
            {
                return (int)Convert.ChangeType(GetValue(TileDestroyColorSchema.Fielddamage), typeof(int));
            }
        }

        public float delayVal
        {
            get
            {
                // Convert.ChangeType converts a stored double or string to float. A string is
                // parsed with the current culture, and a null value throws.
                return (float)Convert.ChangeType(GetValue(TileDestroyColorSchema.Fielddelay), typeof(float));
            }
        }

        public float delayOffsetVal
        {
            get
            {
                return (float)Convert.ChangeType(GetValue(TileDestroyColorSchema.FielddelayOffset), typeof(float));
            }
        }

        public string specialEffectKeyVal
        {
            get
            {
                return (string)Convert.ChangeType(GetValue(TileDestroyColorSchema.FieldspecialEffect), typeof(string));
            }
        }

        public Effect specialEffectVal
        {
            get
            {
                // A null key gives null. Any other key goes straight to EffectTable.GetByKey on
                // every read.
                return specialEffectKeyVal != null ? m_gameDB.EffectTable.GetByKey(specialEffectKeyVal) : null;
            }
        }

    }
}
