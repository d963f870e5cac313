/*
 * Wraps one string-keyed ContinueSets row and exposes its stored values as typed properties,
 * converting each raw value with Convert.ChangeType. Reference fields come in pairs: a KeyVal
 * getter returns the stored keys, and the matching Val getter looks those keys up in other tables
 * through the GameDB given to the constructor. Lookups run again on every read, since nothing is
 * cached.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    //-----------------------------------------
    // row
    public class ContinueSets : RowBase
    {
        /// <summary>
        /// Source of the Product and Level tables that the Val getters resolve keys against.
        /// </summary>
        GameDB m_gameDB;
        //-----------------------------------------
        // constructor
        public ContinueSets( string key, GameDB gameDB ) : base(key)
        {
            m_gameDB = gameDB;
        }
        //-----------------------------------------
        // getters
        public List<string> continueProductListKeyVal
        {
            get
            {
            // If the stored value is not a List<object>, the as-cast gives null and Select throws
            // ArgumentNullException instead of returning an empty list.
            return ( GetValue(ContinueSetsSchema.FieldcontinueProductList) as List<object> ).Select(objVal => (string)System.Convert.ChangeType(objVal, typeof(string))).ToList();
            }
        }
        public List<Product> continueProductListVal
        {
            get
            {
                // A null key maps to a null entry, so the result keeps the same length and order
                // as continueProductListKeyVal.
                return continueProductListKeyVal.Select( key => key != null ? m_gameDB.ProductTable.GetByKey(key) : null).ToList();
            }
        }
        public bool isEventContinueVal
        {
            get
            {
            // ChangeType turns a stored "true" string or a bool into bool, but a missing (null)
            // value throws InvalidCastException because bool is a value type.
            return (bool)System.Convert.ChangeType(GetValue(ContinueSetsSchema.FieldisEventContinue), typeof(bool));
            }
        }
        public string minLevelKeyVal
        {
            get
            {
            return (string)System.Convert.ChangeType(GetValue(ContinueSetsSchema.FieldminLevel), typeof(string));
            }
        }
        public Level minLevelVal
        {
            get
            {
                // Reads minLevelKeyVal twice, converting it each time, and returns null when no
                // key is stored.
                return minLevelKeyVal != null ? m_gameDB.LevelTable.GetByKey(minLevelKeyVal) : null;
            }
        }
    }
}
