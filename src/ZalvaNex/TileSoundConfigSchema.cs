/*
 * Holds the TileSoundConfig table name, its ten trigger column names and three row keys as string
 * constants.
 */
namespace ZalvaNex
{
    public static class TileSoundConfigSchema
    {
        /// <summary>
        /// This equals the "TileSoundConfig" literal in TileTable's soundConfig ID column, which
        /// links Tile rows to this table by name.
        /// </summary>
        public static string TableName = "TileSoundConfig";

        public static string FieldattachTrigger = "attachTrigger";
        public static string FieldbounceTrigger = "bounceTrigger";
        public static string FieldcollectTrigger = "collectTrigger";
        public static string FielddamageTrigger = "damageTrigger";
        public static string FielddestroyTrigger = "destroyTrigger";
        public static string FielddetachTrigger = "detachTrigger";
        public static string FieldfallTrigger = "fallTrigger";
        public static string FieldmatchedTrigger = "matchedTrigger";
        public static string FieldperfectCollectTrigger = "perfectCollectTrigger";
        public static string FieldwallBounceTrigger = "wallBounceTrigger";

        /// <summary>
        /// Unlike the Tile and TileScoreConfig keys, DefaultConfig carries no table-name prefix;
        /// the key is exactly this string.
        /// </summary>
        public static string KeyDefaultConfig = "DefaultConfig";
        public static string KeyTileAddMoves = "TileAddMoves";
        public static string KeyTileRescue = "TileRescue";
    }
}
