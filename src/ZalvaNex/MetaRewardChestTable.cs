/*
 * Defines the chest table's column set and typed lookups. The constructor passes the table name,
 * string key type and row factory to TableBase, then installs seven column descriptors. GetByKey,
 * TryGetByKey and GetRows read m_data and downcast each row to MetaRewardChest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	// META REWARD CHEST
	public class MetaRewardChestTable : TableBase
	{
		public MetaRewardChestTable(Func<string, RowBase> rowFactory)
			: base(MetaRewardChestSchema.TableName, KeyType.String, null, rowFactory)
		{
			// The five image columns are LString and name "Thumbnail", which matches the
			// ThumbnailTable lookups in MetaRewardChest. The two enum columns carry their enum
			// Type, and the row's unboxing casts require stored values of exactly that type.
			Dictionary<string, FieldBase> fields = new Dictionary<string, FieldBase>
			{
				{ MetaRewardChestSchema.FieldcloseBottomThumbnail, new FieldBase(MetaRewardChestSchema.FieldcloseBottomThumbnail, FieldType.LString, false, "Thumbnail") },
				{ MetaRewardChestSchema.FieldcloseTopThumbnail, new FieldBase(MetaRewardChestSchema.FieldcloseTopThumbnail, FieldType.LString, false, "Thumbnail") },
				{ MetaRewardChestSchema.FieldopenBottomThumbnail, new FieldBase(MetaRewardChestSchema.FieldopenBottomThumbnail, FieldType.LString, false, "Thumbnail") },
				{ MetaRewardChestSchema.FieldopenTopThumbnail, new FieldBase(MetaRewardChestSchema.FieldopenTopThumbnail, FieldType.LString, false, "Thumbnail") },
				{ MetaRewardChestSchema.FieldrewardSystem, new FieldBase(MetaRewardChestSchema.FieldrewardSystem, FieldType.Enum, false, typeof(Priravex.BSM.MetaRewardSystem)) },
				{ MetaRewardChestSchema.FieldrewardType, new FieldBase(MetaRewardChestSchema.FieldrewardType, FieldType.Enum, false, typeof(MetaRewardType)) },
				{ MetaRewardChestSchema.Fieldthumbnail, new FieldBase(MetaRewardChestSchema.Fieldthumbnail, FieldType.LString, false, "Thumbnail") },
			};

			m_fields = fields;
		}

		public MetaRewardChest GetByKey(string key)
		{
			// An absent key goes straight to m_data's indexer; use TryGetByKey when the key may be
			// missing. A row of another type yields null from the as-cast.
			return m_data[key] as MetaRewardChest;
		}

		public bool TryGetByKey(string key, out MetaRewardChest row)
		{
			row = null;
			if (m_data.ContainsKey(key) == true)
			{
				row = m_data[key] as MetaRewardChest;
				// A key whose row is not a MetaRewardChest produces null and false, even though
				// the key is present.
				return row != null;
			}
			return false;
		}

		public Dictionary<string, MetaRewardChest> GetRows()
		{
			// Builds a fresh copy on each call. The cast throws if any stored row has a different
			// type.
			return m_data.ToDictionary(entry => entry.Key, entry => (MetaRewardChest)entry.Value);
		}
	}
}
