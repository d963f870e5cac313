/*
 * Typed view over the ProductMetaReward table. The constructor declares type as an Enumerate field
 * and passes the enum type as the last argument. The accessors cast rows from the base m_data map
 * to ProductMetaReward.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace ZalvaNex
{
	public class ProductMetaRewardTable : GameDBLibrary.TableBase
	{
		public ProductMetaRewardTable (System.Func<string, GameDBLibrary.RowBase> rowFactory) : base (ProductMetaRewardSchema.TableName, GameDBLibrary.KeyType.String, "Product", rowFactory)
		{
			// The typeof argument should stay equal to the enum that ProductMetaReward.typeVal
			// casts the stored value to.
			m_fields = new Dictionary<string, GameDBLibrary.FieldBase> ()
			{
				{ProductMetaRewardSchema.Fieldtype, new GameDBLibrary.FieldBase (ProductMetaRewardSchema.Fieldtype, GameDBLibrary.FieldType.Enumerate, false, typeof(Priravex.BSM.MetaRewardLootTableItemType))},
			};
		}

		public ProductMetaReward GetByKey (string key)
		{
			return m_data[key] as ProductMetaReward;
		}

		public bool TryGetByKey (string key, out ProductMetaReward row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as ProductMetaReward;
				if (row == null) {
					return false;
				}
				return true;
			} else {
				return false;
			}
		}

		public Dictionary<string, ProductMetaReward> GetRows ()
		{
			return m_data.ToDictionary (entry => entry.Key, entry => (ProductMetaReward)entry.Value);
		}
	}
}
