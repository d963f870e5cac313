/*
 * Wraps one SpecialOfferTier row: a banner thumbnail, a list of SpecialOfferProduct rows and a
 * Tier. Each is stored as keys and resolved through the GameDB on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex
{
   public class SpecialOfferTier : GameDBLibrary.RowBase
   {
      private GameDB m_gameDB;
      
      public SpecialOfferTier(string key, GameDB gameDB) : base(key)
      {
         m_gameDB = gameDB;
      }
      public string bannerKeyVal
      {
      	get
      	{
	      	return (string) Convert.ChangeType(GetValue(SpecialOfferTierSchema.Fieldbanner), typeof(string));
      	}
      }
      public Thumbnail bannerVal
      {
	      get
	      {
		      return bannerKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(bannerKeyVal) : null;
	      }
      }


      public List<string> productsKeyVal
      {
      	get
      	{
	      	// The stored value must be a List<object>; each element is converted to string, and a
	      	// null element stays null.
	      	return (GetValue(SpecialOfferTierSchema.Fieldproducts) as List<object>).Select(objVal => (string) Convert.ChangeType(objVal, typeof(string))).ToList();
      	}
      }
      public List<SpecialOfferProduct> productsVal
      {
	      get
	      {
		      // The result matches the key list in order and length; each key goes through
		      // SpecialOfferProductTable.GetByKey, with null where the key is null.
		      return productsKeyVal.Select(key=>key != null ? m_gameDB.SpecialOfferProductTable.GetByKey(key) : null).ToList();
	      }
      }


      public string tierIdKeyVal
      {
      	get
      	{
	      	return (string) Convert.ChangeType(GetValue(SpecialOfferTierSchema.FieldtierId), typeof(string));
      	}
      }
      public Tier tierIdVal
      {
	      get
	      {
		      return tierIdKeyVal != null ? m_gameDB.TierTable.GetByKey(tierIdKeyVal) : null;
	      }
      }

   }
}
