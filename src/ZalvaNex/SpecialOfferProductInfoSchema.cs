/*
 * Holds the SpecialOfferProductInfo table's name, its two field names and its row keys as static
 * strings.
 */
namespace ZalvaNex
{
   public static class SpecialOfferProductInfoSchema 
   {
      /// <summary>
      /// SpecialOfferProductInfoTable passes TableName to its base constructor.
      /// </summary>
      public static string TableName = "SpecialOfferProductInfo";

      /// <summary>
      /// The table's field definitions and SpecialOfferProductInfo's getters both look fields up by
      /// these strings, so a change here applies to both sides together.
      /// </summary>
      public static string Fieldamount = "amount";
      public static string Fieldproduct = "product";


      /// <summary>
      /// Keys only identify rows; the amount a row carries is read from its amount field and is not
      /// parsed from the key text. SpecialOfferProduct's products list holds keys of this kind, and
      /// each one is resolved through SpecialOfferProductInfoTable.
      /// </summary>
      public static string KeyBOO_5Moves_001 = "BOO_5Moves_001";
      public static string KeyBOO_5Moves_002 = "BOO_5Moves_002";
      public static string KeyBOO_5Moves_004 = "BOO_5Moves_004";
      public static string KeyBOO_Bomb_001 = "BOO_Bomb_001";
      public static string KeyBOO_Bomb_002 = "BOO_Bomb_002";
      public static string KeyBOO_Bomb_004 = "BOO_Bomb_004";
      public static string KeyBOO_Butterflies_001 = "BOO_Butterflies_001";
      public static string KeyBOO_Butterflies_002 = "BOO_Butterflies_002";
      public static string KeyBOO_Butterflies_004 = "BOO_Butterflies_004";
      public static string KeyCoins_100 = "Coins_100";
      public static string KeyCoins_140 = "Coins_140";
      public static string KeyCoins_1400 = "Coins_1400";
      public static string KeyCoins_150 = "Coins_150";
      public static string KeyCoins_200 = "Coins_200";
      public static string KeyCoins_3000 = "Coins_3000";
      public static string KeyCoins_400 = "Coins_400";
      public static string KeyInfiniteLives_24h = "InfiniteLives_24h";
      public static string KeyInfiniteLives_2h = "InfiniteLives_2h";
      public static string KeyInfiniteLives_30m = "InfiniteLives_30m";
      public static string KeyInfiniteLives_6h = "InfiniteLives_6h";
      public static string KeyPU_Explosive_001 = "PU_Explosive_001";
      public static string KeyPU_Explosive_002 = "PU_Explosive_002";
      public static string KeyPU_Explosive_004 = "PU_Explosive_004";
      public static string KeyPU_Horizontal_001 = "PU_Horizontal_001";
      public static string KeyPU_Horizontal_002 = "PU_Horizontal_002";
      public static string KeyPU_Horizontal_004 = "PU_Horizontal_004";
      public static string KeyPU_Vertical_001 = "PU_Vertical_001";
      public static string KeyPU_Vertical_002 = "PU_Vertical_002";
      public static string KeyPU_Vertical_004 = "PU_Vertical_004";
      public static string KeyRefillLives = "RefillLives";
   }
}
