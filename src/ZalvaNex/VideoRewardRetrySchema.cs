// This code was created automatically by the GameDB tool.

using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
    /// <summary>
    /// Names read by every VideoRewardRetry getter, plus the single known row key for this table.
    /// </summary>
    public static class VideoRewardRetrySchema
    {
        public static string TableName = "VideoRewardRetry";
        /// <summary>
        /// boosters and powerUps hold lists of keys, which the row resolves against BoosterTable
        /// and PowerUpTable. The other columns hold single values converted on each read.
        /// </summary>
        public static string Fieldboosters = "boosters";
        public static string FieldfailsCooldown = "failsCooldown";
        public static string FieldpowerUps = "powerUps";
        public static string FieldrandomBooster = "randomBooster";
        public static string Fieldrequirement = "requirement";
        public static string FieldtimeBetweenShows = "timeBetweenShows";
        public static string FieldtimeCooldown = "timeCooldown";
        /// <summary>
        /// The only row key listed. A lookup with any other string finds no row unless such a row
        /// was loaded.
        /// </summary>
        public static string KeyRetryLevelFreeRandomBooster = "RetryLevelFreeRandomBooster";
    }
}
