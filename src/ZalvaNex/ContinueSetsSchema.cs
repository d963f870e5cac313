/*
 * Holds the table name, field names and row keys that the ContinueSets row getters and
 * ContinueSetsTable's field map share, so both sides read by the same strings. These are mutable
 * static fields, so reassigning one changes every lookup that uses it.
 */
using GameDBLibrary;

namespace ZalvaNex
{
    //-----------------------------------------
    // schema
    public static class ContinueSetsSchema
    {
        public static string TableName = "ContinueSets";
        public static string FieldcontinueProductList = "continueProductList";
        public static string FieldisEventContinue = "isEventContinue";
        public static string FieldminLevel = "minLevel";
        public static string KeycontinueSet01 = "continueSet01";
        public static string KeycontinueSet02 = "continueSet02";
        public static string KeycontinueSet03 = "continueSet03";
        public static string KeycontinueSet04 = "continueSet04";
        public static string KeycontinueSet05 = "continueSet05";
        public static string KeyrestartEventSet = "restartEventSet";
    }
}
