/*
 * Wraps one TileDamageConfig row as four bool flags, byMatch, byIsolatedMatch, bySpecials and
 * byPowerUps. Each is read from GetValue and converted on every access.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileDamageConfig : RowBase
    {
        private GameDB m_gameDB;

        public TileDamageConfig(string key, GameDB gameDB)
            : base(key)
        {
            m_gameDB = gameDB;
        }

        public bool byIsolatedMatchVal
        {
            get
            {
                // Convert.ChangeType turns a stored string such as "true" into true and any
                // nonzero number into true. It throws for null, so a row missing a flag fails when
                // the flag is read.
                return (bool)Convert.ChangeType(GetValue(TileDamageConfigSchema.FieldbyIsolatedMatch), typeof(bool));
            }
        }

        public bool byMatchVal
        {
            get
            {
                return (bool)Convert.ChangeType(GetValue(TileDamageConfigSchema.FieldbyMatch), typeof(bool));
            }
        }

        public bool byPowerUpsVal
        {
            get
            {
                return (bool)Convert.ChangeType(GetValue(TileDamageConfigSchema.FieldbyPowerUps), typeof(bool));
            }
        }

        public bool bySpecialsVal
        {
            get
            {
                return (bool)Convert.ChangeType(GetValue(TileDamageConfigSchema.FieldbySpecials), typeof(bool));
            }
        }

    }
}
