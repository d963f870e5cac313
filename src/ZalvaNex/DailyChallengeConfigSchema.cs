/*
 * Gathers the strings that DailyChallengeConfig and DailyChallengeConfigTable share: the table
 * name, the eight field names read by the row getters, and the keys of five named rows. They are
 * mutable static fields, so changing one at runtime changes which column or row every later lookup
 * reads.
 */
using GameDBLibrary;

namespace ZalvaNex
{
    //-----------------------------------------
    // schema
    public static class DailyChallengeConfigSchema
    {
        public static string TableName = "DailyChallengeConfig";
        public static string FieldisEndGame = "isEndGame";
        public static string FieldisEvent = "isEvent";
        public static string FieldmaxLevelToAdd = "maxLevelToAdd";
        public static string FieldmaxLevelToShow = "maxLevelToShow";
        public static string FieldminLevelToAdd = "minLevelToAdd";
        public static string FieldminLevelToShow = "minLevelToShow";
        public static string FieldpriceTiers = "priceTiers";
        public static string Fieldstreaks = "streaks";
        public static string KeyAdvanced = "Advanced";
        public static string KeyBeginer = "Beginer";
        public static string KeyEndGame = "EndGame";
        public static string KeyEvent = "Event";
        public static string KeyMedium = "Medium";
    }
}
