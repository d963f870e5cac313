/*
 * Defines the DailyChallengePriceConfig row, schema and table. The table registers four fields:
 * two Int, one Bool and one Enum tied to DailyChallengePriceType. The row reads each field through
 * the base GetValue: the int and bool properties convert with Convert.ChangeType, while the enum
 * property unboxes directly. The schema lists twenty row keys in four prefixed groups, and the
 * table passes KeyType.None with a null key value to its base.
 */
namespace ZalvaNex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GameDBLibrary;
    using Priravex.BSM;

    public class DailyChallengePriceConfig : RowBase
    {
        public DailyChallengePriceConfig (string key, GameDB gameDB) : base(key)
        {
            this.m_gameDB = gameDB;
        }

        public int amountVal
        {
            get
            {
                // Convert.ChangeType accepts a long 3 or a string "3" and gives 3. A double 2.5
                // rounds to 2 by banker's rounding, and a value outside int range throws
                // OverflowException.
                return (int)Convert.ChangeType (this.GetValue (DailyChallengePriceConfigSchema.Fieldamount), typeof (int));
            }
        }

        public int indexVal
        {
            get
            {
                // Same conversion rules as amountVal; the value's range is not checked here.
                return (int)Convert.ChangeType (this.GetValue (DailyChallengePriceConfigSchema.Fieldindex), typeof (int));
            }
        }

        public bool loopVal
        {
            get
            {
                // Accepts a stored bool, a number (any nonzero value gives true) or "True"/"False"
                // in any case; any other string throws FormatException.
                return (bool)Convert.ChangeType (this.GetValue (DailyChallengePriceConfigSchema.Fieldloop), typeof (bool));
            }
        }

        public DailyChallengePriceType priceTypeVal
        {
            get
            {
                // Unboxes instead of converting, so the stored object must be a boxed
                // DailyChallengePriceType or its underlying type; a string throws
                // InvalidCastException and null throws NullReferenceException.
                return (DailyChallengePriceType)this.GetValue (DailyChallengePriceConfigSchema.FieldpriceType);
            }
        }

        private GameDB m_gameDB;
    }

    public static class DailyChallengePriceConfigSchema
    {
        public static string TableName = 
        "DailyChallengePriceConfig"
        ;

        public static string Fieldamount = 
        "amount"
        ;

        public static string Fieldindex = 
        "index"
        ;

        public static string Fieldloop = 
        "loop"
        ;

        public static string FieldpriceType = 
        "priceType"
        ;

        /// <summary>
        /// Keys are a group prefix plus a two-digit number: advanced has 6, beginer 4, endGame 5
        /// and medium 5.
        /// </summary>
        public static string Keyadvanced_01 = 
        "advanced_01"
        ;

        public static string Keyadvanced_02 = 
        "advanced_02"
        ;

        public static string Keyadvanced_03 = 
        "advanced_03"
        ;

        public static string Keyadvanced_04 = 
        "advanced_04"
        ;

        public static string Keyadvanced_05 = 
        "advanced_05"
        ;

        public static string Keyadvanced_06 = 
        "advanced_06"
        ;

        public static string Keybeginer_01 = 
        "beginer_01"
        ;

        public static string Keybeginer_02 = 
        "beginer_02"
        ;

        public static string Keybeginer_03 = 
        "beginer_03"
        ;

        public static string Keybeginer_04 = 
        "beginer_04"
        ;

        public static string KeyendGame_01 = 
        "endGame_01"
        ;

        public static string KeyendGame_02 = 
        "endGame_02"
        ;

        public static string KeyendGame_03 = 
        "endGame_03"
        ;

        public static string KeyendGame_04 = 
        "endGame_04"
        ;

        public static string KeyendGame_05 = 
        "endGame_05"
        ;

        public static string Keymedium_01 = 
        "medium_01"
        ;

        public static string Keymedium_02 = 
        "medium_02"
        ;

        public static string Keymedium_03 = 
        "medium_03"
        ;

        public static string Keymedium_04 = 
        "medium_04"
        ;

        public static string Keymedium_05 = 
        "medium_05"
        ;
    }

    public class DailyChallengePriceConfigTable : TableBase
    {
        public DailyChallengePriceConfigTable (Func <string, RowBase> rowFactory) : base (DailyChallengePriceConfigSchema.TableName, KeyType.None, null, rowFactory)
        {
            // Only priceType passes a Type as the last argument, typeof(DailyChallengePriceType)
            // alongside FieldType.Enum; the other three pass null.
            this.m_fields = new Dictionary<string, FieldBase>
            {
            { DailyChallengePriceConfigSchema.Fieldamount, new FieldBase (DailyChallengePriceConfigSchema.Fieldamount, FieldType.Int, false, null) },
            { DailyChallengePriceConfigSchema.Fieldindex, new FieldBase (DailyChallengePriceConfigSchema.Fieldindex, FieldType.Int, false, null) },
            { DailyChallengePriceConfigSchema.Fieldloop, new FieldBase (DailyChallengePriceConfigSchema.Fieldloop, FieldType.Bool, false, null) },
            { DailyChallengePriceConfigSchema.FieldpriceType, new FieldBase (DailyChallengePriceConfigSchema.FieldpriceType, FieldType.Enum, false, typeof (DailyChallengePriceType)) }
            };
        }

        /// <summary>
        /// No presence check; a row of another type yields null through as.
        /// </summary>
        public DailyChallengePriceConfig GetByKey (string key)
        {
            return this.m_data [key] as DailyChallengePriceConfig;
        }

        /// <summary>
        /// False when the key is absent or its row is not a DailyChallengePriceConfig, with row
        /// null either way.
        /// </summary>
        public bool TryGetByKey (string key, out DailyChallengePriceConfig row)
        {
            row = null;
            if (this.m_data.ContainsKey (key))
            {
                row = this.m_data [key] as DailyChallengePriceConfig;
                return row != null;
            }
            return false;
        }

        /// <summary>
        /// Builds a new dictionary on each call; the explicit cast throws if any stored row has
        /// another type.
        /// </summary>
        public Dictionary<string, DailyChallengePriceConfig> GetRows ()
        {
            return this.m_data.ToDictionary (entry => entry.Key, entry => (DailyChallengePriceConfig)entry.Value);
        }
    }
}
