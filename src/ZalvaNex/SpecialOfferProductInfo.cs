/*
 * Exposes one SpecialOfferProductInfo row as an amount and a product link, resolving the link key
 * through the GameDB's ProductTable on each read.
 */
using System;

namespace ZalvaNex
{
   public class SpecialOfferProductInfo : GameDBLibrary.RowBase
   {
      private GameDB m_gameDB;
      
      public SpecialOfferProductInfo(string key, GameDB gameDB) : base(key)
      {
         m_gameDB = gameDB;
      }
      public int amountVal
      {
      	get
      	{
	      	// If GetValue yields null, ChangeType to int throws instead of returning 0.
	      	return (int) Convert.ChangeType(GetValue(SpecialOfferProductInfoSchema.Fieldamount), typeof(int));
      	}
      }


      public string productKeyVal
      {
      	get
      	{
	      	return (string) Convert.ChangeType(GetValue(SpecialOfferProductInfoSchema.Fieldproduct), typeof(string));
      	}
      }
      public Product productVal
      {
	      get
	      {
		      return productKeyVal != null ? m_gameDB.ProductTable.GetByKey(productKeyVal) : null;
	      }
      }

   }
}
