/*
 * Wraps one Tip row whose three columns each hold another table's key, and exposes each column
 * both as the raw key string and as the row it resolves to. The resolving getters call the
 * matching table's GetByKey on the stored GameDB each time they are read.
 */
using GameDBLibrary;

namespace ZalvaNex
{
    public class Tip : RowBase
    {
        /// <summary>
        /// The resolving getters need this to reach LevelTable, LocalizationKeyTable and
        /// ThumbnailTable.
        /// </summary>
        private GameDB m_gameDB;
    
        public Tip(string key, GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }

        public string minLevelKeyVal
        {
            get
            {
                // Convert.ChangeType lets a null value through as null, which is what makes the
                // null test in minLevelVal work.
                return (string)System.Convert.ChangeType(GetValue(TipSchema.FieldminLevel), typeof(string));
            }

            
        }
        /// <summary>
        /// A null key yields null without any lookup. A non-null key goes to LevelTable.GetByKey
        /// unchecked rather than through TryGetByKey, and the same holds for textVal and
        /// thumbnailVal.
        /// </summary>
        public ZalvaNex.Level minLevelVal
        {
            get
            {
                return minLevelKeyVal != null ? m_gameDB.LevelTable.GetByKey(minLevelKeyVal) : null;
            }
        }
        public string textKeyVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TipSchema.Fieldtext), typeof(string));
            }

            
        }
        public ZalvaNex.LocalizationKey textVal
        {
            get
            {
                return textKeyVal != null ? m_gameDB.LocalizationKeyTable.GetByKey(textKeyVal) : null;
            }
        }
        public string thumbnailKeyVal
        {
            get
            {
                return (string)System.Convert.ChangeType(GetValue(TipSchema.Fieldthumbnail), typeof(string));
            }

            
        }
        public ZalvaNex.Thumbnail thumbnailVal
        {
            get
            {
                return thumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal) : null;
            }
        }
    }
}
