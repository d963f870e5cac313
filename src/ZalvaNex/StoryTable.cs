//----------------------------------------
// This is an auto-generated file.  
// DO NOT MODIFY BY HAND
// Table: Story
//----------------------------------------

using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// Wraps the TableBase row store for Story rows: m_data maps string keys to rows, and the
    /// methods below cast those rows to Story.
    /// </summary>
    public class StoryTable : TableBase
    {

        public StoryTable(Func<string, RowBase> rowFactory)
            : base(StorySchema.TableName, KeyType.PRIMARY, null, rowFactory)
        {
            // Registers the five Story fields, each keyed by the same StorySchema name its
            // FieldBase receives; only steps passes true as the third argument, and the two STRUCT
            // fields name their struct type. The body runs after the base constructor returns.
            m_fields = new Dictionary<string, FieldBase>
            {
                {StorySchema.FieldgamePlayStory, new FieldBase(StorySchema.FieldgamePlayStory, FieldType.BOOLEAN, false)},
                {StorySchema.Fieldlevel, new FieldBase(StorySchema.Fieldlevel, FieldType.STRUCT, false, "Level")},
                {StorySchema.FieldprefabPath, new FieldBase(StorySchema.FieldprefabPath, FieldType.STRING, false)},
                {StorySchema.FieldshowCharacterAfter, new FieldBase(StorySchema.FieldshowCharacterAfter, FieldType.BOOLEAN, false)},
                {StorySchema.Fieldsteps, new FieldBase(StorySchema.Fieldsteps, FieldType.STRUCT, true, "StoryStep")},
            };

        }

        /// <summary>
        /// There is no presence check, so a missing key fails in whatever way m_data's indexer
        /// does; a stored value of another type comes back as null through as.
        /// </summary>
        public Story GetByKey(string key) { return m_data[key] as Story; }
        /// <summary>
        /// Returns false with row set to null in two cases: the key is absent, or the stored value
        /// is not a Story.
        /// </summary>
        public bool TryGetByKey(string key, out Story row)
        {
            row = null;
            if (m_data.ContainsKey(key))
            {
                row =  m_data[key] as Story;
                return row != null;
            }
            return false;
        }
        

        public Dictionary<string, Story> GetRows()
        {
            // The hard cast throws InvalidCastException for a non-null row that is not a Story.
            return m_data.ToDictionary(entry => entry.Key, entry => (Story)entry.Value);
        }
    }
}
