/*
 * Names the MetaReward table, its nine columns and a fixed set of row keys, all as public static
 * strings. MetaRewardTable builds its field map from the Field* names, so each string here must
 * match the column name in the loaded data. The Key* strings are row keys to pass to
 * MetaRewardTable.GetByKey or TryGetByKey. Each key equals its constant's name with the Key prefix
 * removed, for example Keyr_saga_T1_01 holds r_saga_T1_01.
 */
using GameDBLibrary;

namespace ZalvaNex
{
    /// <summary>
    /// The class has no methods and holds only these strings. Nothing here checks that a key exists
    /// in the loaded table, so callers that cannot be sure should go through TryGetByKey.
    /// </summary>
    public static class MetaRewardSchema
    {
        /// <summary>
        /// MetaRewardTable passes this to the TableBase constructor as the table's name.
        /// </summary>
        public static string TableName = "MetaReward";
        /// <summary>
        /// In MetaRewardTable, category, lootMaxThrows, lootMinThrows, productMaxAmount and
        /// productMinAmount are INTEGER columns. lootTable and product are ROW references, and
        /// system and type are ENUM columns.
        /// </summary>
        public static string Fieldcategory = "category";
        public static string FieldlootMaxThrows = "lootMaxThrows";
        public static string FieldlootMinThrows = "lootMinThrows";
        public static string FieldlootTable = "lootTable";
        public static string Fieldproduct = "product";
        public static string FieldproductMaxAmount = "productMaxAmount";
        public static string FieldproductMinAmount = "productMinAmount";
        public static string Fieldsystem = "system";
        public static string Fieldtype = "type";
        /// <summary>
        /// Daily challenge keys are grouped by the segment after the group name: T1 has two keys,
        /// T2 and T3 have three each, and TE has four.
        /// </summary>
        public static string Keyr_dailyChallenge_T1_01 = "r_dailyChallenge_T1_01";
        public static string Keyr_dailyChallenge_T1_02 = "r_dailyChallenge_T1_02";
        public static string Keyr_dailyChallenge_T2_01 = "r_dailyChallenge_T2_01";
        public static string Keyr_dailyChallenge_T2_02 = "r_dailyChallenge_T2_02";
        public static string Keyr_dailyChallenge_T2_03 = "r_dailyChallenge_T2_03";
        public static string Keyr_dailyChallenge_T3_01 = "r_dailyChallenge_T3_01";
        public static string Keyr_dailyChallenge_T3_02 = "r_dailyChallenge_T3_02";
        public static string Keyr_dailyChallenge_T3_03 = "r_dailyChallenge_T3_03";
        public static string Keyr_dailyChallenge_TE_01 = "r_dailyChallenge_TE_01";
        public static string Keyr_dailyChallenge_TE_02 = "r_dailyChallenge_TE_02";
        public static string Keyr_dailyChallenge_TE_03 = "r_dailyChallenge_TE_03";
        public static string Keyr_dailyChallenge_TE_04 = "r_dailyChallenge_TE_04";
        /// <summary>
        /// Bronze quest keys end in a three-digit number, unlike the two-digit endings of the daily
        /// challenge, saga and star keys. T1 has one key and T2 to T5 have two each.
        /// </summary>
        public static string Keyr_questBronze_T1_001 = "r_questBronze_T1_001";
        public static string Keyr_questBronze_T2_001 = "r_questBronze_T2_001";
        public static string Keyr_questBronze_T2_002 = "r_questBronze_T2_002";
        public static string Keyr_questBronze_T3_001 = "r_questBronze_T3_001";
        public static string Keyr_questBronze_T3_002 = "r_questBronze_T3_002";
        public static string Keyr_questBronze_T4_001 = "r_questBronze_T4_001";
        public static string Keyr_questBronze_T4_002 = "r_questBronze_T4_002";
        public static string Keyr_questBronze_T5_001 = "r_questBronze_T5_001";
        public static string Keyr_questBronze_T5_002 = "r_questBronze_T5_002";
        /// <summary>
        /// Gold quest keys repeat the bronze layout of one T1 key and two keys for each of T2 to
        /// T5.
        /// </summary>
        public static string Keyr_questGold_T1_001 = "r_questGold_T1_001";
        public static string Keyr_questGold_T2_001 = "r_questGold_T2_001";
        public static string Keyr_questGold_T2_002 = "r_questGold_T2_002";
        public static string Keyr_questGold_T3_001 = "r_questGold_T3_001";
        public static string Keyr_questGold_T3_002 = "r_questGold_T3_002";
        public static string Keyr_questGold_T4_001 = "r_questGold_T4_001";
        public static string Keyr_questGold_T4_002 = "r_questGold_T4_002";
        public static string Keyr_questGold_T5_001 = "r_questGold_T5_001";
        public static string Keyr_questGold_T5_002 = "r_questGold_T5_002";
        /// <summary>
        /// Silver quest keys follow the same one-then-two-per-group layout as bronze and gold.
        /// </summary>
        public static string Keyr_questSilver_T1_001 = "r_questSilver_T1_001";
        public static string Keyr_questSilver_T2_001 = "r_questSilver_T2_001";
        public static string Keyr_questSilver_T2_002 = "r_questSilver_T2_002";
        public static string Keyr_questSilver_T3_001 = "r_questSilver_T3_001";
        public static string Keyr_questSilver_T3_002 = "r_questSilver_T3_002";
        public static string Keyr_questSilver_T4_001 = "r_questSilver_T4_001";
        public static string Keyr_questSilver_T4_002 = "r_questSilver_T4_002";
        public static string Keyr_questSilver_T5_001 = "r_questSilver_T5_001";
        public static string Keyr_questSilver_T5_002 = "r_questSilver_T5_002";
        /// <summary>
        /// Saga keys run from T1 to T9 with one to four keys per group: T4, T6, T7 and T8 have
        /// three, and T9 has four.
        /// </summary>
        public static string Keyr_saga_T1_01 = "r_saga_T1_01";
        public static string Keyr_saga_T2_01 = "r_saga_T2_01";
        public static string Keyr_saga_T2_02 = "r_saga_T2_02";
        public static string Keyr_saga_T3_01 = "r_saga_T3_01";
        public static string Keyr_saga_T3_02 = "r_saga_T3_02";
        public static string Keyr_saga_T4_01 = "r_saga_T4_01";
        public static string Keyr_saga_T4_02 = "r_saga_T4_02";
        public static string Keyr_saga_T4_03 = "r_saga_T4_03";
        public static string Keyr_saga_T5_01 = "r_saga_T5_01";
        public static string Keyr_saga_T5_02 = "r_saga_T5_02";
        public static string Keyr_saga_T6_01 = "r_saga_T6_01";
        public static string Keyr_saga_T6_02 = "r_saga_T6_02";
        public static string Keyr_saga_T6_03 = "r_saga_T6_03";
        public static string Keyr_saga_T7_01 = "r_saga_T7_01";
        public static string Keyr_saga_T7_02 = "r_saga_T7_02";
        public static string Keyr_saga_T7_03 = "r_saga_T7_03";
        public static string Keyr_saga_T8_01 = "r_saga_T8_01";
        public static string Keyr_saga_T8_02 = "r_saga_T8_02";
        public static string Keyr_saga_T8_03 = "r_saga_T8_03";
        public static string Keyr_saga_T9_01 = "r_saga_T9_01";
        public static string Keyr_saga_T9_02 = "r_saga_T9_02";
        public static string Keyr_saga_T9_03 = "r_saga_T9_03";
        public static string Keyr_saga_T9_04 = "r_saga_T9_04";
        /// <summary>
        /// Star keys come in pairs for T1 to T5. They are followed by a tutorial key with a
        /// three-digit ending and a single star event key.
        /// </summary>
        public static string Keyr_star_T1_01 = "r_star_T1_01";
        public static string Keyr_star_T1_02 = "r_star_T1_02";
        public static string Keyr_star_T2_01 = "r_star_T2_01";
        public static string Keyr_star_T2_02 = "r_star_T2_02";
        public static string Keyr_star_T3_01 = "r_star_T3_01";
        public static string Keyr_star_T3_02 = "r_star_T3_02";
        public static string Keyr_star_T4_01 = "r_star_T4_01";
        public static string Keyr_star_T4_02 = "r_star_T4_02";
        public static string Keyr_star_T5_01 = "r_star_T5_01";
        public static string Keyr_star_T5_02 = "r_star_T5_02";
        public static string Keyr_star_tutorial_001 = "r_star_tutorial_001";
        public static string Keyr_starEvent_T1_01 = "r_starEvent_T1_01";
    }
}
