/*
 * Reads one SpecialOfferRequeriment row as an integer amount and a Priravex.BSM.RequerimentType
 * value.
 */
using System;

namespace ZalvaNex
{
   public class SpecialOfferRequeriment : GameDBLibrary.RowBase
   {
      private GameDB m_gameDB;
      
      public SpecialOfferRequeriment(string key, GameDB gameDB) : base(key)
      {
         m_gameDB = gameDB;
      }
      public int amountVal
      {
      	get
      	{
	      	return (int) Convert.ChangeType(GetValue(SpecialOfferRequerimentSchema.Fieldamount), typeof(int));
      	}
      }

      public Priravex.BSM.RequerimentType typeVal
      {
      	get
      	{
	      	// Unboxes directly without ChangeType, so the stored value must already be of the enum
	      	// type.
	      	return (Priravex.BSM.RequerimentType) GetValue(SpecialOfferRequerimentSchema.Fieldtype);
      	}
      }
   }
}
