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

		public SpecialOfferTier GetByKey(string key)
		{
			return m_data[key] as SpecialOfferTier;
		}

		public bool TryGetByKey(string key, out SpecialOfferTier row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as SpecialOfferTier;
				return row != null;
			}
			return false;
		}

		public Dictionary<string, SpecialOfferTier> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (SpecialOfferTier)entry.Value);
		}
	}
}
