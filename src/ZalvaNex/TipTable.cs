// This code was created automatically by the GameDB tool.

using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
    public static class TipSchema
    {
        /// <summary>
        /// Passed to the base constructor as this table's name.
        /// </summary>
        public static string TableName = "Tip";
        /// <summary>
        /// Column names, each keying one entry of the m_fields dictionary built by TipTable's
        /// constructor. They must stay distinct, or that dictionary initializer throws an
        /// ArgumentException when the table is constructed.
        /// </summary>
        public static string FieldminLevel = "minLevel";
        public static string Fieldtext = "text";
        public static string Fieldthumbnail = "thumbnail";
        /// <summary>
        /// Row keys from here down are plain strings for callers. GetByKey and TryGetByKey accept
        /// any string, so a lookup only succeeds if a row with exactly that text was loaded.
        /// </summary>
        public static string Keytip_5stars = "tip_5stars";
        public static string Keytip_addmoves = "tip_addmoves";
        public static string Keytip_aim = "tip_aim";
        public static string Keytip_blocker = "tip_blocker";
        public static string Keytip_boo_butterfly = "tip_boo_butterfly";
        public static string Keytip_boo_explosive = "tip_boo_explosive";
        public static string Keytip_boo_moves = "tip_boo_moves";
        public static string Keytip_booster = "tip_booster";
        public static string Keytip_butterfly = "tip_butterfly";
        public static string Keytip_changeball = "tip_changeball";
        public static string Keytip_chocolate = "tip_chocolate";
        public static string Keytip_clearball = "tip_clearball";
        public static string Keytip_coins = "tip_coins";
        public static string Keytip_combo = "tip_combo";
        public static string Keytip_dailychallenge = "tip_dailychallenge";
        public static string Keytip_dailyreward = "tip_dailyreward";
        public static string Keytip_destroycolor = "tip_destroycolor";
        public static string Keytip_destructible = "tip_destructible";
        public static string Keytip_duplicate = "tip_duplicate";
        public static string Keytip_explosive = "tip_explosive";
        public static string Keytip_falling = "tip_falling";
        public static string Keytip_hidden = "tip_hidden";
        public static string Keytip_horizontal = "tip_horizontal";
        public static string Keytip_ingredients = "tip_ingredients";
        public static string Keytip_lives = "tip_lives";
        public static string Keytip_match = "tip_match";
        public static string Keytip_mimetic = "tip_mimetic";
        public static string Keytip_missions = "tip_missions";
        public static string Keytip_multicolor = "tip_multicolor";
        public static string Keytip_play = "tip_play";
        public static string Keytip_powermode = "tip_powermode";
        public static string Keytip_powerups = "tip_powerups";
        public static string Keytip_pu_horizontal = "tip_pu_horizontal";
        public static string Keytip_pu_pot = "tip_pu_pot";
        public static string Keytip_pu_vertical = "tip_pu_vertical";
        public static string Keytip_recommend = "tip_recommend";
        public static string Keytip_retry = "tip_retry";
        public static string Keytip_rotating = "tip_rotating";
        public static string Keytip_saga = "tip_saga";
        public static string Keytip_serve = "tip_serve";
        public static string Keytip_specialoffer = "tip_specialoffer";
        public static string Keytip_starchest = "tip_starchest";
        public static string Keytip_videos = "tip_videos";
    }

    /// <summary>
    /// Typed view over the base table's m_data for Tip rows. It offers an unchecked lookup, a
    /// checked lookup and a full copy of all rows.
    /// </summary>
    public class TipTable : TableBase
    {
        /// <summary>
        /// Declared as a SimpleKey table with no parent name. The rowFactory is handed straight to
        /// the base class and not used here.
        /// </summary>
        public TipTable(Func<string, RowBase> rowFactory) :
            base(TipSchema.TableName, KeyType.SimpleKey, null, rowFactory)
        {
            // All three columns are Reference fields whose last argument names the target table:
            // minLevel points to "Level", text to "LocalizationKey" and thumbnail to "Thumbnail".
            m_fields = new Dictionary<string, FieldBase>()
            {
                { TipSchema.FieldminLevel, new FieldBase(TipSchema.FieldminLevel, FieldType.Reference, false, "Level") },
                { TipSchema.Fieldtext, new FieldBase(TipSchema.Fieldtext, FieldType.Reference, false, "LocalizationKey") },
                { TipSchema.Fieldthumbnail, new FieldBase(TipSchema.Fieldthumbnail, FieldType.Reference, false, "Thumbnail") },
            };
        }

        /// <summary>
        /// Indexes m_data with no existence check, so use TryGetByKey when the key may be absent. A
        /// stored row that is not a Tip comes back as null because of the as cast.
        /// </summary>
        public Tip GetByKey(string key)
        {
            return m_data[key] as Tip;
        }

        /// <summary>
        /// Returns true only when the key is present and its row is a Tip. On every other path row
        /// stays null and the result is false.
        /// </summary>
        public bool TryGetByKey(string key, out Tip row)
        {
            // The out parameter must be assigned on every path, and null is the answer for a
            // missing key.
            row = null;
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as Tip;
            }
            // Testing row instead of key presence also makes a null entry, or a row of another
            // type, report false.
            return row != null;
        }

        /// <summary>
        /// Builds a new dictionary on each call, so adding or removing entries in it does not touch
        /// m_data. The Tip objects inside are the same instances, not copies.
        /// </summary>
        public Dictionary<string, Tip> GetRows()
        {
            // Unlike GetByKey, the explicit cast throws InvalidCastException if any stored value
            // is not a Tip; null values pass through as null.
            return m_data.ToDictionary(entry => entry.Key, entry => (Tip)entry.Value);
        }
    }
}
