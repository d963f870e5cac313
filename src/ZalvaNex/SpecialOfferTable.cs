/*
 * Declares the SpecialOffer table's thirteen columns and typed key lookups. Each column holds a
 * scalar, an enum bound to a Priravex.BSM type, or keys into another table named by string, and
 * fields flagged true hold lists. GetByKey, TryGetByKey and GetRows cast the stored rows to
 * SpecialOffer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
   public class SpecialOfferTable : TableBase
   {
      public SpecialOfferTable(Func<string, RowBase> rowFactory) : base(SpecialOfferSchema.TableName, KeyType.None, null, rowFactory) 
      {
         // Link targets are: asociatedOffer to this same table, minLevel and maxLevel to Level,
         // placements to SpecialOfferPlacement, products to SpecialOfferProduct, and requeriment
         // to SpecialOfferRequeriment. placements, products and tiers carry the true list flag,
         // while requeriment links one row per offer.
         m_fields = new Dictionary<string, FieldBase>()
         {
            {SpecialOfferSchema.FieldasociatedOffer, new FieldBase(SpecialOfferSchema.FieldasociatedOffer, FieldType.Link, false, "SpecialOffer" )},
            {SpecialOfferSchema.Fieldcooldown, new FieldBase(SpecialOfferSchema.Fieldcooldown, FieldType.Float, false)},
            {SpecialOfferSchema.FieldendDate, new FieldBase(SpecialOfferSchema.FieldendDate, FieldType.Int, false)},
            {SpecialOfferSchema.FieldmaxLevel, new FieldBase(SpecialOfferSchema.FieldmaxLevel, FieldType.Link, false, "Level" )},
            {SpecialOfferSchema.FieldminClientVersion, new FieldBase(SpecialOfferSchema.FieldminClientVersion, FieldType.String, false)},
            {SpecialOfferSchema.FieldminLevel, new FieldBase(SpecialOfferSchema.FieldminLevel, FieldType.Link, false, "Level" )},
            {SpecialOfferSchema.Fieldplacements, new FieldBase(SpecialOfferSchema.Fieldplacements, FieldType.Link, true, "SpecialOfferPlacement" )},
            {SpecialOfferSchema.Fieldproducts, new FieldBase(SpecialOfferSchema.Fieldproducts, FieldType.Link, true, "SpecialOfferProduct" )},
            {SpecialOfferSchema.FieldproductSelectionMode, new FieldBase(SpecialOfferSchema.FieldproductSelectionMode, FieldType.Enum, false, typeof(Priravex.BSM.ProductSelectionMode) )},
            {SpecialOfferSchema.Fieldrequeriment, new FieldBase(SpecialOfferSchema.Fieldrequeriment, FieldType.Link, false, "SpecialOfferRequeriment" )},
            {SpecialOfferSchema.FieldstartDate, new FieldBase(SpecialOfferSchema.FieldstartDate, FieldType.Int, false)},
            {SpecialOfferSchema.Fieldtiers, new FieldBase(SpecialOfferSchema.Fieldtiers, FieldType.Enum, true, typeof(Priravex.BSM.PlayerOfferTiers) )},
            {SpecialOfferSchema.Fieldtype, new FieldBase(SpecialOfferSchema.Fieldtype, FieldType.Enum, false, typeof(Priravex.BSM.OfferType) )},
         };
      }
      public SpecialOffer GetByKey(string key)
      {
         // The as-cast returns null for a stored row that is not a SpecialOffer.
         return m_data[key] as SpecialOffer;
      }
      public bool TryGetByKey(string key, out SpecialOffer row)
      {
         row = null;
         if(m_data.ContainsKey(key))
         {
            row = m_data[key] as SpecialOffer;
            return row != null;
         }
         return false;
      }
      public Dictionary<string, SpecialOffer> GetRows()
      {
         // Each call builds a new dictionary, so adding or removing entries in it leaves m_data
         // unchanged.
         return m_data.ToDictionary(entry => entry.Key, entry=>(SpecialOffer)entry.Value);
      }
   }
}
