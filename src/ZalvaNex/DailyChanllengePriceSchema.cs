/*
 * Names the price table and its five row keys; three of the keys are digit strings, stored as
 * text.
 */
namespace ZalvaNex {
  public static class DailyChanllengePriceSchema {
    public static string TableName = "DailyChanllengePrice";

    public static string Keyvideo = "video";
    public static string Keyfree = "free";
    public static string Key300 = "300";
    public static string Key200 = "200";
    public static string Key100 = "100";
  }
}
