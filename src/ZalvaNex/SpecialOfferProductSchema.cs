/*
 * Names the SpecialOfferProduct table, its six fields and its fourteen row keys as static strings.
 */
namespace ZalvaNex
{
   public static class SpecialOfferProductSchema 
   {
      public static string TableName = "SpecialOfferProduct";

      /// <summary>
      /// icon and inAppData hold keys into Thumbnail and ProductInApp rows.
      /// </summary>
      public static string Fieldicon = "icon";
      public static string FieldinAppData = "inAppData";
      public static string FieldisInApp = "isInApp";
      public static string Fieldprice = "price";
      /// <summary>
      /// products is the list-valued field: the table gives it the true flag, and the row reads it
      /// as List&lt;object&gt;.
      /// </summary>
      public static string Fieldproducts = "products";
      public static string FieldshopName = "shopName";


      /// <summary>
      /// Every key in SpecialOfferSchema also appears here; so_mixedpack_001 and so_pupack_001
      /// appear only in this list.
      /// </summary>
      public static string Keyso_bigplayerpack_001 = "so_bigplayerpack_001";
      public static string Keyso_bombpack_001 = "so_bombpack_001";
      public static string Keyso_boosterpack_001 = "so_boosterpack_001";
      public static string Keyso_essentialspack_001 = "so_essentialspack_001";
      public static string Keyso_fidelitypack_001 = "so_fidelitypack_001";
      public static string Keyso_firstvictorypack_001 = "so_firstvictorypack_001";
      public static string Keyso_mixedpack_001 = "so_mixedpack_001";
      public static string Keyso_perseverancepack_001 = "so_perseverancepack_001";
      public static string Keyso_pupack_001 = "so_pupack_001";
      public static string Keyso_smartpack_001 = "so_smartpack_001";
      public static string Keyso_ultimatepack_001 = "so_ultimatepack_001";
      public static string Keyso_valuepack_001 = "so_valuepack_001";
      public static string Keyso_victoriouspack_001 = "so_victoriouspack_001";
      public static string Keyso_welcomepack_001 = "so_welcomepack_001";
   }
}
