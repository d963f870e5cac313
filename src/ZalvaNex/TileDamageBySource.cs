/*
 * Wraps one TileDamageBySource row: an int damage column and two string keys, sourceId and tileId.
 * Each key has a paired getter that resolves it into a Tile through the TileTable of the stored
 * GameDB.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
    public class TileDamageBySource : RowBase
    {
        private GameDB m_gameDB;

        public TileDamageBySource(string key, GameDB gameDB)
            : base(key)
        {
            m_gameDB = gameDB;
        }

        public int damageVal
        {
            get
            {
                // Throws InvalidCastException when the stored damage is null, because ChangeType
                // cannot produce an int from null.
                return (int)Convert.ChangeType(GetValue(TileDamageBySourceSchema.Fielddamage), typeof(int));
            }
        }

        public string sourceIdKeyVal
        {
            get
            {
                return (string)Convert.ChangeType(GetValue(TileDamageBySourceSchema.FieldsourceId), typeof(string));
            }
        }

        public Tile sourceIdVal
        {
            get
            {
                // Both Tile getters resolve the key again on every read. A null key gives null
                // without touching TileTable.
                return sourceIdKeyVal != null ? m_gameDB.TileTable.GetByKey(sourceIdKeyVal) : null;
            }
        }

        public string tileIdKeyVal
        {
            get
            {
                return (string)Convert.ChangeType(GetValue(TileDamageBySourceSchema.FieldtileId), typeof(string));
            }
        }

        public Tile tileIdVal
        {
            get
            {
                return tileIdKeyVal != null ? m_gameDB.TileTable.GetByKey(tileIdKeyVal) : null;
            }
        }

    }
}
