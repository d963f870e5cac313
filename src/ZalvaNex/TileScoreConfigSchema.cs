/*
 * Holds the TileScoreConfig table name, its 13 float column names and three row keys as string
 * constants.
 */
namespace ZalvaNex
{
    public static class TileScoreConfigSchema
    {
        /// <summary>
        /// This must equal the literal "TileScoreConfig" that TileTable gives its scoreConfig ID
        /// column; otherwise that reference names a different table.
        /// </summary>
        public static string TableName = "TileScoreConfig";

        public static string FieldcollectMax = "collectMax";
        public static string FieldcollectMin = "collectMin";
        public static string FielddestroyedMax = "destroyedMax";
        public static string FielddestroyedMin = "destroyedMin";
        public static string FieldisolatedMatchedMax = "isolatedMatchedMax";
        public static string FieldisolatedMatchedMin = "isolatedMatchedMin";
        public static string FieldmatchedMax = "matchedMax";
        public static string FieldmatchedMin = "matchedMin";
        public static string FieldpartyTimeMax = "partyTimeMax";
        public static string FieldpartyTimeMin = "partyTimeMin";
        public static string FieldscoreBase = "scoreBase";
        public static string FieldscoreMultiplierMax = "scoreMultiplierMax";
        public static string FieldscoreMultiplierMin = "scoreMultiplierMin";

        /// <summary>
        /// These are row keys for TileScoreConfigTable.GetByKey and TryGetByKey.
        /// </summary>
        public static string KeyTileScoreDefault = "TileScoreDefault";
        public static string KeyTileScoreRescue = "TileScoreRescue";
        public static string KeyTileScoreSpecial = "TileScoreSpecial";
    }
}
