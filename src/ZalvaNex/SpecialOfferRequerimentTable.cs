/*
 * Defines the two-column SpecialOfferRequeriment table and typed lookups over the rows the base
 * class keeps in m_data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
   /// <summary>
   /// Table of offer trigger conditions. Its type field is declared as an Enum of
   /// Priravex.BSM.RequerimentType.
   /// </summary>
   public class SpecialOfferRequerimentTable : TableBase
   {
      public SpecialOfferRequerimentTable(Func<string, RowBase> rowFactory) : base(SpecialOfferRequerimentSchema.TableName, KeyType.None, null, rowFactory) 
      {
         // amount is an Int column. The enum type given to the type column is the one
         // SpecialOfferRequeriment.typeVal unboxes to, so the two must stay in step.
         m_fields = new Dictionary<string, FieldBase>()
         {
            {SpecialOfferRequerimentSchema.Fieldamount, new FieldBase(SpecialOfferRequerimentSchema.Fieldamount, FieldType.Int, false)},
            {SpecialOfferRequerimentSchema.Fieldtype, new FieldBase(SpecialOfferRequerimentSchema.Fieldtype, FieldType.Enum, false, typeof(Priravex.BSM.RequerimentType) )},
         };
      }
      public SpecialOfferRequeriment GetByKey(string key)
      {
         // Does not check that the key exists; callers unsure of a key should use TryGetByKey.
         return m_data[key] as SpecialOfferRequeriment;
      }
      public bool TryGetByKey(string key, out SpecialOfferRequeriment row)
      {
         row = null;
         if(m_data.ContainsKey(key))
         {
            row = m_data[key] as SpecialOfferRequeriment;
            return row != null;
         }
         return false;
      }
      public Dictionary<string, SpecialOfferRequeriment> GetRows()
      {
         return m_data.ToDictionary(entry => entry.Key, entry=>(SpecialOfferRequeriment)entry.Value);
      }
   }
}
