/*
 * Registers the fields of the SpecialOfferTier table under KeyType.None: a banner that references
 * Thumbnail, a tierId that references Tier, and products that reference SpecialOfferProduct rows.
 * Products is the only field here whose third FieldBase argument is true, matching the fields that
 * StageElementsSet reads as lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public class SpecialOfferTierTable : TableBase
	{
		public SpecialOfferTierTable(Func<string, RowBase> rowFactory) : base(SpecialOfferTierSchema.TableName, KeyType.None, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ SpecialOfferTierSchema.Fieldbanner, new FieldBase(SpecialOfferTierSchema.Fieldbanner, FieldType.Reference, false, "Thumbnail") },
				{ SpecialOfferTierSchema.Fieldproducts, new FieldBase(SpecialOfferTierSchema.Fieldproducts, FieldType.Reference, true, "SpecialOfferProduct") },
				{ SpecialOfferTierSchema.FieldtierId, new FieldBase(SpecialOfferTierSchema.FieldtierId, FieldType.Reference, false, "Tier") },
			};
		}
	}
}
