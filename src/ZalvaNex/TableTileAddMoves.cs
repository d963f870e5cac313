/*
 * Gives typed access to the TileAddMoves table, which the constructor declares with a foreign key
 * to the Tile table and a single Int field, amount. TileAddMovesTable casts the rows the base
 * class stores to TileAddMoves, and amountVal reads that field from a row.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using GameDBLibrary;


namespace ZalvaNex
{
    public class TileAddMoves : RowBase
    {
        private GameDB m_gameDB;
        public TileAddMoves(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }
        public int amountVal
        {
            get
            {
                // Convert.ChangeType turns whatever GetValue returns into an int. A stored long 3
                // gives 3, a double 2.5 rounds to even and gives 2, and a null value throws
                // InvalidCastException.
                return (int)Convert.ChangeType(GetValue("amount"), typeof(int));
            }
        }
    }

    public static class TileAddMovesSchema
    {
        public static string TableName = "TileAddMoves";
        public static string Fieldamount = "amount";
        public static string KeyTileAddMoves1 = "TileAddMoves1";
    }

    public class TileAddMovesTable : TableBase
    {
        public TileAddMovesTable(Func<string, RowBase> rowFactory) :
            base(TileAddMovesSchema.TableName, KeyType.Foreign, "Tile", rowFactory)
        {
            m_fields = new Dictionary<string, FieldBase>
                {
                    { TileAddMovesSchema.Fieldamount, new FieldBase(TileAddMovesSchema.Fieldamount, FieldType.Int, false, null) },
                };
        }

        public TileAddMoves GetByKey(string key)
        {
            return m_data[key] as TileAddMoves;
        }

        public bool TryGetByKey(string key, out TileAddMoves row)
        {
            row = null;
            if(m_data.ContainsKey(key))
            {
                row = m_data[key] as TileAddMoves;
                // A key that exists but maps to a row of another type still yields false, with row
                // left null.
                return row != null;
            }
            return false;
        }

        public Dictionary<string, TileAddMoves> GetRows()
        {
            return m_data.ToDictionary(entry => entry.Key,
                                       entry => (TileAddMoves)entry.Value);        
        }
    }
}
