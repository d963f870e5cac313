/*
 * Defines the ChefTexts row together with its schema and table, so the row type the table's
 * lookups cast to is declared here too. Each row reads its single Texts field through the base
 * GetValue and turns it into a list of strings. Texts is the only field in this document
 * registered with true as the third FieldBase argument, and it is also the only one the row reads
 * as a list rather than a single value. The schema's row keys are Level_ followed by a four-digit
 * number, and the numbers skip, so not every level has a constant.
 */
namespace ZalvaNex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GameDBLibrary;

    public class ChefTexts : RowBase
    {
        /// <summary>
        /// The key goes to RowBase; the GameDB is only stored.
        /// </summary>
        public ChefTexts (string key, GameDB gameDB) : base(key)
        {
            this.m_gameDB = gameDB;
        }

        public List<string> TextsVal
        {
            get
            {
                // Casts the stored value to List<object>, converts each element with
                // Convert.ChangeType, and returns a new list on each read, so a stored int 5
                // becomes "5" and editing the result does not touch the row. If the value is not a
                // List<object>, as yields null and Select throws ArgumentNullException.
                return (this.GetValue (ChefTextsSchema.FieldTexts) as List<object>).Select(objVal=>(string)Convert.ChangeType(objVal,typeof(string))).ToList();
            }
        }

        private GameDB m_gameDB;
    }

    /// <summary>
    /// The row accessor and the table's field registration both use FieldTexts, so they always
    /// agree on the "Texts" name.
    /// </summary>
    public static class ChefTextsSchema
    {
        public static string TableName = 
        "ChefTexts"
        ;

        public static string FieldTexts = 
        "Texts"
        ;

        /// <summary>
        /// Numbers are zero-padded to four digits, so level 2 is "Level_0002" and level 204 is
        /// "Level_0204".
        /// </summary>
        public static string KeyLevel_0002 = 
        "Level_0002"
        ;

        public static string KeyLevel_0004 = 
        "Level_0004"
        ;

        public static string KeyLevel_0005 = 
        "Level_0005"
        ;

        public static string KeyLevel_0006 = 
        "Level_0006"
        ;

        public static string KeyLevel_0009 = 
        "Level_0009"
        ;

        public static string KeyLevel_0010 = 
        "Level_0010"
        ;

        public static string KeyLevel_0011 = 
        "Level_0011"
        ;

        public static string KeyLevel_0012 = 
        "Level_0012"
        ;

        public static string KeyLevel_0014 = 
        "Level_0014"
        ;

        public static string KeyLevel_0015 = 
        "Level_0015"
        ;

        public static string KeyLevel_0017 = 
        "Level_0017"
        ;

        public static string KeyLevel_0018 = 
        "Level_0018"
        ;

        public static string KeyLevel_0020 = 
        "Level_0020"
        ;

        public static string KeyLevel_0023 = 
        "Level_0023"
        ;

        public static string KeyLevel_0025 = 
        "Level_0025"
        ;

        public static string KeyLevel_0026 = 
        "Level_0026"
        ;

        public static string KeyLevel_0027 = 
        "Level_0027"
        ;

        public static string KeyLevel_0030 = 
        "Level_0030"
        ;

        public static string KeyLevel_0031 = 
        "Level_0031"
        ;

        public static string KeyLevel_0034 = 
        "Level_0034"
        ;

        public static string KeyLevel_0036 = 
        "Level_0036"
        ;

        public static string KeyLevel_0038 = 
        "Level_0038"
        ;

        public static string KeyLevel_0040 = 
        "Level_0040"
        ;

        public static string KeyLevel_0042 = 
        "Level_0042"
        ;

        public static string KeyLevel_0045 = 
        "Level_0045"
        ;

        public static string KeyLevel_0050 = 
        "Level_0050"
        ;

        public static string KeyLevel_0055 = 
        "Level_0055"
        ;

        public static string KeyLevel_0060 = 
        "Level_0060"
        ;

        public static string KeyLevel_0064 = 
        "Level_0064"
        ;

        public static string KeyLevel_0066 = 
        "Level_0066"
        ;

        public static string KeyLevel_0073 = 
        "Level_0073"
        ;

        public static string KeyLevel_0079 = 
        "Level_0079"
        ;

        public static string KeyLevel_0085 = 
        "Level_0085"
        ;

        public static string KeyLevel_0092 = 
        "Level_0092"
        ;

        public static string KeyLevel_0098 = 
        "Level_0098"
        ;

        public static string KeyLevel_0103 = 
        "Level_0103"
        ;

        public static string KeyLevel_0106 = 
        "Level_0106"
        ;

        public static string KeyLevel_0112 = 
        "Level_0112"
        ;

        public static string KeyLevel_0119 = 
        "Level_0119"
        ;

        public static string KeyLevel_0126 = 
        "Level_0126"
        ;

        public static string KeyLevel_0132 = 
        "Level_0132"
        ;

        public static string KeyLevel_0138 = 
        "Level_0138"
        ;

        public static string KeyLevel_0143 = 
        "Level_0143"
        ;

        public static string KeyLevel_0146 = 
        "Level_0146"
        ;

        public static string KeyLevel_0155 = 
        "Level_0155"
        ;

        public static string KeyLevel_0165 = 
        "Level_0165"
        ;

        public static string KeyLevel_0175 = 
        "Level_0175"
        ;

        public static string KeyLevel_0185 = 
        "Level_0185"
        ;

        public static string KeyLevel_0195 = 
        "Level_0195"
        ;

        public static string KeyLevel_0204 = 
        "Level_0204"
        ;
    }

    public class ChefTextsTable : TableBase
    {
        /// <summary>
        /// Passes KeyType.Key with KeyValue "Level" to the base and registers Texts with true as
        /// the third argument, the field TextsVal reads as a list.
        /// </summary>
        public ChefTextsTable (Func <string, RowBase> rowFactory) : base (ChefTextsSchema.TableName, KeyType.Key, KeyValue, rowFactory)
        {
            this.m_fields = new Dictionary<string, FieldBase>
            {
            { ChefTextsSchema.FieldTexts, new FieldBase (ChefTextsSchema.FieldTexts, FieldType.String, true, null) }
            };
        }

        /// <summary>
        /// No presence check; a row of another type comes back as null through as.
        /// </summary>
        public ChefTexts GetByKey (string key)
        {
            return this.m_data [key] as ChefTexts;
        }

        /// <summary>
        /// False for a missing key and also for a row that is not a ChefTexts.
        /// </summary>
        public bool TryGetByKey (string key, out ChefTexts row)
        {
            row = null;
            if (this.m_data.ContainsKey (key))
            {
                row = this.m_data [key] as ChefTexts;
                return row != null;
            }
            return false;
        }

        /// <summary>
        /// Returns a new dictionary; a stored row of another type makes the explicit cast throw
        /// InvalidCastException.
        /// </summary>
        public Dictionary<string, ChefTexts> GetRows ()
        {
            return this.m_data.ToDictionary (entry => entry.Key, entry => (ChefTexts)entry.Value);
        }

        /// <summary>
        /// Matches the "Level" prefix of the key constants in ChefTextsSchema.
        /// </summary>
        private const string KeyValue = 

        "Level"

        ;
    }
}
