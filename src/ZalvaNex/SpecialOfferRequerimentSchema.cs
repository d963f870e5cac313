/*
 * Names the SpecialOfferRequeriment table, its amount and type fields and its seven row keys.
 */
namespace ZalvaNex
{
   public static class SpecialOfferRequerimentSchema 
   {
      public static string TableName = "SpecialOfferRequeriment";

      public static string Fieldamount = "amount";
      public static string Fieldtype = "type";


      /// <summary>
      /// SpecialOffer rows point at these keys through their requeriment link field.
      /// </summary>
      public static string KeyFirstVictory = "FirstVictory";
      public static string KeyloseLevel = "loseLevel";
      public static string KeyloseLevelCycle = "loseLevelCycle";
      public static string KeywinArterLose = "winArterLose";
      public static string KeywinLevel = "winLevel";
      public static string KeywinLevel0 = "winLevel0";
      public static string KeywinLevel3 = "winLevel3";
   }
}
