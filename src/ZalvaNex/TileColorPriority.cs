/*
 * Exposes one TileColorPriority row as two integers, each getter converting the raw value from
 * GetValue through Convert.ChangeType on every read.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileColorPriority : RowBase
    {
        private GameDB m_gameDB;

        public TileColorPriority(string key, GameDB gameDB)
            : base(key)
        {
            m_gameDB = gameDB;
        }

        public int changeColorOrderVal
        {
            get
            {
                // Convert.ChangeType throws InvalidCastException when the stored value is null,
                // because int is a value type.
                return (int)Convert.ChangeType(GetValue(TileColorPrioritySchema.FieldchangeColorOrder), typeof(int));
            }
        }

        public int priorityVal
        {
            get
            {
                return (int)Convert.ChangeType(GetValue(TileColorPrioritySchema.Fieldpriority), typeof(int));
            }
        }

    }
}
