/*
 * Names the SpecialOfferTier table, its banner, products and tierId fields, and its single key
 * sotier_01.
 */
namespace ZalvaNex
{
   public static class SpecialOfferTierSchema 
   {
      public static string TableName = "SpecialOfferTier";

      public static string Fieldbanner = "banner";
      public static string Fieldproducts = "products";
      public static string FieldtierId = "tierId";


      public static string Keysotier_01 = "sotier_01";
   }
}
