/*
 * Describes the Character table: the schema class names the table, three String fields and one row
 * key. The table class registers those fields and casts the rows its base holds to Character for
 * lookups.
 */
namespace ZalvaNex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using GameDBLibrary;

    public static class CharacterSchema
    {
        public static string TableName = 
        "Character"
        ;

        public static string FieldgameName = 
        "gameName"
        ;

        public static string FieldresourcePath = 
        "resourcePath"
        ;

        public static string FieldthumbnailPath = 
        "thumbnailPath"
        ;

        /// <summary>
        /// Same string as CharacterAnimationSchema.KeyCharacterDefault.
        /// </summary>
        public static string KeyCharacterDefault = 
        "CharacterDefault"
        ;
    }

    public class CharacterTable : TableBase
    {
        /// <summary>
        /// Passes KeyType.None and a null key value to the base, where CharacterAnimationTable
        /// passes KeyType.Key and "Character".
        /// </summary>
        public CharacterTable (Func <string, RowBase> rowFactory) : base (CharacterSchema.TableName, KeyType.None, null, rowFactory)
        {
            this.m_fields = new Dictionary<string, FieldBase>
            {
            { CharacterSchema.FieldgameName, new FieldBase (CharacterSchema.FieldgameName, FieldType.String, false, null) },
            { CharacterSchema.FieldresourcePath, new FieldBase (CharacterSchema.FieldresourcePath, FieldType.String, false, null) },
            { CharacterSchema.FieldthumbnailPath, new FieldBase (CharacterSchema.FieldthumbnailPath, FieldType.String, false, null) }
            };
        }

        /// <summary>
        /// No presence check first; a row that is not a Character yields null through as.
        /// </summary>
        public Character GetByKey (string key)
        {
            return this.m_data [key] as Character;
        }

        /// <summary>
        /// False for an absent key or for a row of another type, with row left null.
        /// </summary>
        public bool TryGetByKey (string key, out Character row)
        {
            row = null;
            if (this.m_data.ContainsKey (key))
            {
                row = this.m_data [key] as Character;
                return row != null;
            }
            return false;
        }

        /// <summary>
        /// A fresh dictionary on every call; the explicit cast throws if any stored row is not a
        /// Character.
        /// </summary>
        public Dictionary<string, Character> GetRows ()
        {
            return this.m_data.ToDictionary (entry => entry.Key, entry => (Character)entry.Value);
        }
    }
}
