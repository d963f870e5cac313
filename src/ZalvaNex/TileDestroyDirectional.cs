/*
 * Wraps one TileDestroyDirectional row: a changeDirection flag, an int damage, a float delay, a
 * list of direction keys and an initial direction key. Two getters resolve those keys into
 * Direction rows through the DirectionTable of the stored GameDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileDestroyDirectional : RowBase
    {
        private GameDB m_gameDB;

        public TileDestroyDirectional(string key, GameDB gameDB)
            : base(key)
        {
            m_gameDB = gameDB;
        }

        public bool changeDirectionVal
        {
            get
            {
                return (bool)Convert.ChangeType(GetValue(TileDestroyDirectionalSchema.FieldchangeDirection), typeof(bool));
            }
        }

        public int damageVal
        {
            get
            {
                return (int)Convert.ChangeType(GetValue(TileDestroyDirectionalSchema.Fielddamage), typeof(int));
            }
        }

        public float delayVal
        {
            get
            {
                return (float)Convert.ChangeType(GetValue(TileDestroyDirectionalSchema.Fielddelay), typeof(float));
            }
        }

        public List<string> directionsKeyVal
        {
            get
            {
                // The stored value must be a List<object>; any other type makes as return null,
                // and Select then throws ArgumentNullException. Each element is converted to a
                // string, so a null element stays null.
                return (GetValue(TileDestroyDirectionalSchema.Fielddirections) as List<object>).Select(objVal => (string)Convert.ChangeType(objVal, typeof(string))).ToList();
            }
        }

        public List<Direction> directionsVal
        {
            get
            {
                // Builds a new list on each read, one entry per key in the same order. A null key
                // maps to a null Direction, so the result has as many entries as directionsKeyVal.
                return directionsKeyVal.Select((string key) => key != null ? m_gameDB.DirectionTable.GetByKey(key) : null).ToList();
            }
        }

        public string initialDirectionKeyVal
        {
            get
            {
                return (string)Convert.ChangeType(GetValue(TileDestroyDirectionalSchema.FieldinitialDirection), typeof(string));
            }
        }

        public Direction initialDirectionVal
        {
            get
            {
                return initialDirectionKeyVal != null ? m_gameDB.DirectionTable.GetByKey(initialDirectionKeyVal) : null;
            }
        }

    }
}
