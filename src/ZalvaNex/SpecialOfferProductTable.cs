/*
 * Sets up the SpecialOfferProduct table with six columns and typed lookups. The rowFactory passed
 * in goes straight to the base constructor, and the stored rows live in the base class's m_data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
   public class SpecialOfferProductTable : TableBase
   {
      public SpecialOfferProductTable(Func<string, RowBase> rowFactory) : base(SpecialOfferProductSchema.TableName, KeyType.None, null, rowFactory) 
      {
         // The three link targets are table names given as strings and must match what
         // SpecialOfferProduct resolves: icon to Thumbnail, inAppData to ProductInApp, products to
         // SpecialOfferProductInfo. Only products carries true, the flag for a list of keys.
         m_fields = new Dictionary<string, FieldBase>()
         {
            {SpecialOfferProductSchema.Fieldicon, new FieldBase(SpecialOfferProductSchema.Fieldicon, FieldType.Link, false, "Thumbnail" )},
            {SpecialOfferProductSchema.FieldinAppData, new FieldBase(SpecialOfferProductSchema.FieldinAppData, FieldType.Link, false, "ProductInApp" )},
            {SpecialOfferProductSchema.FieldisInApp, new FieldBase(SpecialOfferProductSchema.FieldisInApp, FieldType.Bool, false)},
            {SpecialOfferProductSchema.Fieldprice, new FieldBase(SpecialOfferProductSchema.Fieldprice, FieldType.Float, false)},
            {SpecialOfferProductSchema.Fieldproducts, new FieldBase(SpecialOfferProductSchema.Fieldproducts, FieldType.Link, true, "SpecialOfferProductInfo" )},
            {SpecialOfferProductSchema.FieldshopName, new FieldBase(SpecialOfferProductSchema.FieldshopName, FieldType.String, false)},
         };
      }
      public SpecialOfferProduct GetByKey(string key)
      {
         return m_data[key] as SpecialOfferProduct;
      }
      public bool TryGetByKey(string key, out SpecialOfferProduct row)
      {
         row = null;
         if(m_data.ContainsKey(key))
         {
            row = m_data[key] as SpecialOfferProduct;
            // Returns false both for a missing key and for a stored row of another type, and row
            // is null in both cases.
            return row != null;
         }
         return false;
      }
      public Dictionary<string, SpecialOfferProduct> GetRows()
      {
         return m_data.ToDictionary(entry => entry.Key, entry=>(SpecialOfferProduct)entry.Value);
      }
   }
}
