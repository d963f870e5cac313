/*
 * Holds the string names used to address one data table: its table name, four column names and the
 * keys of its rows, which are grouped by prefix and carry two-digit suffixes.
 */
namespace ZalvaNex
{
    public static class DailyChallengeStreakSchema
    {
        public static string TableName = "DailyChallengeStreak";   
        /// <summary>
        /// Column names; each constant's name is Field followed by the column name exactly as
        /// written in its value.
        /// </summary>
        public static string Fieldindex = "index";   
        public static string FieldlevelsAmount = "levelsAmount";   
        public static string Fieldloop = "loop";   
        public static string Fieldrewards = "rewards";   
        /// <summary>
        /// Row keys; each constant's name is Key followed by its exact value, so Keyadvanced_01
        /// holds advanced_01.
        /// </summary>
        public static string Keyadvanced_01 = "advanced_01";   
        public static string Keyadvanced_02 = "advanced_02";   
        public static string Keyadvanced_03 = "advanced_03";   
        public static string Keybeginer_01 = "beginer_01";   
        public static string Keybeginer_02 = "beginer_02";   
        public static string KeyendGame_01 = "endGame_01";   
        public static string KeyendGame_02 = "endGame_02";   
        public static string KeyendGame_03 = "endGame_03";   
        public static string KeyendGame_04 = "endGame_04";   
        public static string KeyendGame_05 = "endGame_05";   
        public static string Keyevent_01 = "event_01";   
        public static string Keymedium_01 = "medium_01";   
        public static string Keymedium_02 = "medium_02";   
        public static string Keymedium_03 = "medium_03";   
    }
}
