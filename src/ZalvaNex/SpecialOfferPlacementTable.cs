/*
 * Defines the table of special-offer placements: the constructor declares four columns, and the
 * lookup methods return the rows the base class keeps in m_data, cast to SpecialOfferPlacement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
   public class SpecialOfferPlacementTable : TableBase
   {
      public SpecialOfferPlacementTable(Func<string, RowBase> rowFactory) : base(SpecialOfferPlacementSchema.TableName, KeyType.None, null, rowFactory) 
      {
         // Link columns name their target tables by string, and placement is an Enum bound to
         // Priravex.BSM.Placement. The false flag goes on fields the row classes read as one
         // value; true goes on fields they read as lists.
         m_fields = new Dictionary<string, FieldBase>()
         {
            {SpecialOfferPlacementSchema.FieldatlasId, new FieldBase(SpecialOfferPlacementSchema.FieldatlasId, FieldType.Link, false, "ThumbnailAtlas" )},
            {SpecialOfferPlacementSchema.FieldbannerUrl, new FieldBase(SpecialOfferPlacementSchema.FieldbannerUrl, FieldType.String, false)},
            {SpecialOfferPlacementSchema.Fieldplacement, new FieldBase(SpecialOfferPlacementSchema.Fieldplacement, FieldType.Enum, false, typeof(Priravex.BSM.Placement) )},
            {SpecialOfferPlacementSchema.FieldspriteId, new FieldBase(SpecialOfferPlacementSchema.FieldspriteId, FieldType.Link, false, "Thumbnail" )},
         };
      }
      public SpecialOfferPlacement GetByKey(string key)
      {
         // The as-cast returns null for a stored row of another type, and unlike TryGetByKey there
         // is no ContainsKey check first.
         return m_data[key] as SpecialOfferPlacement;
      }
      public bool TryGetByKey(string key, out SpecialOfferPlacement row)
      {
         row = null;
         if(m_data.ContainsKey(key))
         {
            row = m_data[key] as SpecialOfferPlacement;
            return row != null;
         }
         return false;
      }
      public Dictionary<string, SpecialOfferPlacement> GetRows()
      {
         return m_data.ToDictionary(entry => entry.Key, entry=>(SpecialOfferPlacement)entry.Value);
      }
   }
}
