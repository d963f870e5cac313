/*
 * Exposes one SpecialOfferProduct row as typed properties. Each getter reads the raw value with
 * GetValue and converts it with Convert.ChangeType. Link fields then resolve the stored key
 * through the matching table on the GameDB given to the constructor. Nothing is cached, so every
 * access reads and resolves again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex
{
   public class SpecialOfferProduct : GameDBLibrary.RowBase
   {
      private GameDB m_gameDB;
      
      public SpecialOfferProduct(string key, GameDB gameDB) : base(key)
      {
         m_gameDB = gameDB;
      }
      public string iconKeyVal
      {
      	get
      	{
	      	// ChangeType passes a null through for string, so a null stored value gives null here,
	      	// and iconVal then returns null without a lookup.
	      	return (string) Convert.ChangeType(GetValue(SpecialOfferProductSchema.Fieldicon), typeof(string));
      	}
      }
      public Thumbnail iconVal
      {
	      get
	      {
		      return iconKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(iconKeyVal) : null;
	      }
      }


      public string inAppDataKeyVal
      {
      	get
      	{
	      	return (string) Convert.ChangeType(GetValue(SpecialOfferProductSchema.FieldinAppData), typeof(string));
      	}
      }
      public ProductInApp inAppDataVal
      {
	      get
	      {
		      return inAppDataKeyVal != null ? m_gameDB.ProductInAppTable.GetByKey(inAppDataKeyVal) : null;
	      }
      }


      public bool isInAppVal
      {
      	get
      	{
	      	return (bool) Convert.ChangeType(GetValue(SpecialOfferProductSchema.FieldisInApp), typeof(bool));
      	}
      }

      public float priceVal
      {
      	get
      	{
	      	return (float) Convert.ChangeType(GetValue(SpecialOfferProductSchema.Fieldprice), typeof(float));
      	}
      }

      public List<string> productsKeyVal
      {
      	get
      	{
	      	// Expects the stored value to be a List<object>; any other value makes the as-cast
	      	// null and Select throws.
	      	return (GetValue(SpecialOfferProductSchema.Fieldproducts) as List<object>).Select(objVal => (string) Convert.ChangeType(objVal, typeof(string))).ToList();
      	}
      }
      public List<SpecialOfferProductInfo> productsVal
      {
	      get
	      {
		      // The result keeps the key list's order and length, with null wherever a key is
		      // null.
		      return productsKeyVal.Select(key=>key != null ? m_gameDB.SpecialOfferProductInfoTable.GetByKey(key) : null).ToList();
	      }
      }

      public string shopNameVal
      {
      	get
      	{
	      	return (string) Convert.ChangeType(GetValue(SpecialOfferProductSchema.FieldshopName), typeof(string));
      	}
      }

   }
}
