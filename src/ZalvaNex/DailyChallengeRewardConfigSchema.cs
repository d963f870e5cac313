/*
 * Holds the names used to address the daily challenge reward table: the table name, its four field
 * names and the keys of its three known rows.
 */
namespace ZalvaNex {
  public static class DailyChallengeRewardConfigSchema {
    public static string TableName = "DailyChallengeRewardConfig";

    public static string FieldlevelsAmount = "levelsAmount";
    public static string Fieldloop = "loop";
    public static string Fieldrepetitions = "repetitions";
    public static string Fieldrewards = "rewards";

    public static string Keybeginer_01 = "beginer_01";
    public static string Keybeginer_02 = "beginer_02";
    public static string Keybeginer_03 = "beginer_03";
  }
}
