/*
 * Gives typed access to the Tier table through Tier rows, name constants for the table and its
 * keys, and a TierTable that reads rows the base class keeps in m_data and casts them to Tier. The
 * table declares no fields and KeyType.None, so a row carries nothing but its key.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using GameDBLibrary;


namespace ZalvaNex
{
    public class Tier : RowBase
    {
        private GameDB m_gameDB;
        public Tier(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
    }

    public static class TierSchema
    {
        public static string TableName = "Tier";
        public static string KeyTier01 = "Tier01";
        public static string KeyTier02 = "Tier02";
        public static string KeyTier03 = "Tier03";
        public static string KeyTier04 = "Tier04";
    }

    public class TierTable : TableBase
    {
        public TierTable(Func<string, RowBase> rowFactory) :
            base(TierSchema.TableName, KeyType.None, null, rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
                {
                };
        }

        public Tier GetByKey(string key)
        {
            // There is no ContainsKey check, so a missing key goes straight to the m_data indexer.
            // Use TryGetByKey when the key may be absent.
            return m_data[key] as Tier;
        }

        public bool TryGetByKey(string key, out Tier row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as Tier;
                return row != null;
            }
            return false;
        }

        public Dictionary<string, Tier> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (Tier)entry.Value);        
        }
    }
}
