/*
 * Names the SpecialOffer table, its thirteen fields and its twelve row keys as static strings,
 * which SpecialOfferTable uses for its field definitions.
 */
namespace ZalvaNex
{
   public static class SpecialOfferSchema 
   {
      public static string TableName = "SpecialOffer";

      /// <summary>
      /// asociatedOffer links back into this same table, so one offer can name another offer's key.
      /// </summary>
      public static string FieldasociatedOffer = "asociatedOffer";
      public static string Fieldcooldown = "cooldown";
      /// <summary>
      /// SpecialOfferTable stores startDate and endDate as Int columns and cooldown as a Float.
      /// </summary>
      public static string FieldendDate = "endDate";
      public static string FieldmaxLevel = "maxLevel";
      public static string FieldminClientVersion = "minClientVersion";
      public static string FieldminLevel = "minLevel";
      public static string Fieldplacements = "placements";
      public static string Fieldproducts = "products";
      public static string FieldproductSelectionMode = "productSelectionMode";
      public static string Fieldrequeriment = "requeriment";
      public static string FieldstartDate = "startDate";
      /// <summary>
      /// tiers holds a list of Priravex.BSM.PlayerOfferTiers enum values; it does not link to
      /// SpecialOfferTier rows.
      /// </summary>
      public static string Fieldtiers = "tiers";
      public static string Fieldtype = "type";


      /// <summary>
      /// Every key here also appears in SpecialOfferProductSchema, which adds so_mixedpack_001 and
      /// so_pupack_001.
      /// </summary>
      public static string Keyso_bigplayerpack_001 = "so_bigplayerpack_001";
      public static string Keyso_bombpack_001 = "so_bombpack_001";
      public static string Keyso_boosterpack_001 = "so_boosterpack_001";
      public static string Keyso_essentialspack_001 = "so_essentialspack_001";
      public static string Keyso_fidelitypack_001 = "so_fidelitypack_001";
      public static string Keyso_firstvictorypack_001 = "so_firstvictorypack_001";
      public static string Keyso_perseverancepack_001 = "so_perseverancepack_001";
      public static string Keyso_smartpack_001 = "so_smartpack_001";
      public static string Keyso_ultimatepack_001 = "so_ultimatepack_001";
      public static string Keyso_valuepack_001 = "so_valuepack_001";
      public static string Keyso_victoriouspack_001 = "so_victoriouspack_001";
      public static string Keyso_welcomepack_001 = "so_welcomepack_001";
   }
}
