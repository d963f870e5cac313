/*
 * Declares the SpecialOfferProductInfo table's two columns and gives typed key lookups over the
 * rows the base class stores.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
   public class SpecialOfferProductInfoTable : TableBase
   {
      public SpecialOfferProductInfoTable(Func<string, RowBase> rowFactory) : base(SpecialOfferProductInfoSchema.TableName, KeyType.None, null, rowFactory) 
      {
         // The product column links to the table named "Product", which
         // SpecialOfferProductInfo.productVal resolves through ProductTable.
         m_fields = new Dictionary<string, FieldBase>()
         {
            {SpecialOfferProductInfoSchema.Fieldamount, new FieldBase(SpecialOfferProductInfoSchema.Fieldamount, FieldType.Int, false)},
            {SpecialOfferProductInfoSchema.Fieldproduct, new FieldBase(SpecialOfferProductInfoSchema.Fieldproduct, FieldType.Link, false, "Product" )},
         };
      }
      public SpecialOfferProductInfo GetByKey(string key)
      {
         return m_data[key] as SpecialOfferProductInfo;
      }
      public bool TryGetByKey(string key, out SpecialOfferProductInfo row)
      {
         row = null;
         if(m_data.ContainsKey(key))
         {
            row = m_data[key] as SpecialOfferProductInfo;
            return row != null;
         }
         return false;
      }
      public Dictionary<string, SpecialOfferProductInfo> GetRows()
      {
         // Builds a new dictionary that holds the same row references on every call. The explicit
         // cast throws InvalidCastException for a stored row of another type, where GetByKey would
         // return null.
         return m_data.ToDictionary(entry => entry.Key, entry=>(SpecialOfferProductInfo)entry.Value);
      }
   }
}
