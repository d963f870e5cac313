/*
 * Describes the CharacterAnimation table for the GameDBLibrary base classes. A static schema class
 * holds the table name, five field names and one row key. The table class registers those five
 * fields as String fields and offers typed lookups over the rows its base keeps in m_data, which
 * come from the rowFactory passed in.
 */
namespace ZalvaNex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GameDBLibrary;

    public static class CharacterAnimationSchema
    {
        public static string TableName = 
        "CharacterAnimation"
        ;

        public static string FieldlevelCompleted = 
        "levelCompleted"
        ;

        public static string FieldlevelFailed = 
        "levelFailed"
        ;

        public static string Fieldmove = 
        "move"
        ;

        public static string FieldmoveFailed = 
        "moveFailed"
        ;

        public static string FieldmoveSuccess = 
        "moveSuccess"
        ;

        /// <summary>
        /// Holds the same "CharacterDefault" string as CharacterSchema.KeyCharacterDefault.
        /// </summary>
        public static string KeyCharacterDefault = 
        "CharacterDefault"
        ;
    }

    public class CharacterAnimationTable : TableBase
    {
        /// <summary>
        /// CharacterTable passes KeyType.None and null to the base, but this table passes
        /// KeyType.Key with KeyValue; m_fields is set here, before any lookup reads it.
        /// </summary>
        public CharacterAnimationTable (Func <string, RowBase> rowFactory) : base (CharacterAnimationSchema.TableName, KeyType.Key, KeyValue, rowFactory)
        {
            this.m_fields = new Dictionary<string, FieldBase>
            {
            { CharacterAnimationSchema.FieldlevelCompleted, new FieldBase (CharacterAnimationSchema.FieldlevelCompleted, FieldType.String, false, null) },
            { CharacterAnimationSchema.FieldlevelFailed, new FieldBase (CharacterAnimationSchema.FieldlevelFailed, FieldType.String, false, null) },
            { CharacterAnimationSchema.Fieldmove, new FieldBase (CharacterAnimationSchema.Fieldmove, FieldType.String, false, null) },
            { CharacterAnimationSchema.FieldmoveFailed, new FieldBase (CharacterAnimationSchema.FieldmoveFailed, FieldType.String, false, null) },
            { CharacterAnimationSchema.FieldmoveSuccess, new FieldBase (CharacterAnimationSchema.FieldmoveSuccess, FieldType.String, false, null) }
            };
        }

        /// <summary>
        /// Indexes m_data without a ContainsKey check, so a missing key is left to the indexer,
        /// while a stored row of another type comes back as null through as.
        /// </summary>
        public CharacterAnimation GetByKey (string key)
        {
            return this.m_data [key] as CharacterAnimation;
        }

        /// <summary>
        /// Returns false when the key is absent and also when its row is not a CharacterAnimation;
        /// row stays null in both cases.
        /// </summary>
        public bool TryGetByKey (string key, out CharacterAnimation row)
        {
            row = null;
            if (this.m_data.ContainsKey (key))
            {
                row = this.m_data [key] as CharacterAnimation;
                // A present key whose value fails the as cast still gives false here.
                return row != null;
            }
            return false;
        }

        /// <summary>
        /// Builds a new dictionary on each call, so adding or removing entries in it leaves m_data
        /// unchanged; the explicit cast throws InvalidCastException for any stored row of another
        /// type.
        /// </summary>
        public Dictionary<string, CharacterAnimation> GetRows ()
        {
            return this.m_data.ToDictionary (entry => entry.Key, entry => (CharacterAnimation)entry.Value);
        }

        private const string KeyValue = 

        "Character"

        ;
    }
}
