/*
 * Registers the WhatsNew field descriptors, two of them single references into LocalizationKey and
 * Level, and offers typed lookups over m_data that cast to WhatsNew.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class WhatsNewTable : TableBase
	{
		/// <summary>
		/// Passes KeyType.KeyNone and no table name to the base, as VideoRewardTable does.
		/// </summary>
		public WhatsNewTable(System.Func<string, RowBase> rowFactory) : base(WhatsNewSchema.TableName, KeyType.KeyNone, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>{
				{WhatsNewSchema.FieldcontentResourcePath, new FieldBase(WhatsNewSchema.FieldcontentResourcePath, FieldType.String, false, null)},
				{WhatsNewSchema.FielddescriptionText, new FieldBase(WhatsNewSchema.FielddescriptionText, FieldType.Ref, false, "LocalizationKey")},
				{WhatsNewSchema.FieldminLevelToShow, new FieldBase(WhatsNewSchema.FieldminLevelToShow, FieldType.Ref, false, "Level")}
			};
		}

		public WhatsNew GetByKey(string key)
		{
			return this.m_data[key] as WhatsNew;
		}

		public bool TryGetByKey(string key, out WhatsNew row)
		{
			row = null;
			if (this.m_data.ContainsKey(key))
			{
				row = this.m_data[key] as WhatsNew;
				return row != null;
			}
			return false;
		}

    	/// <summary>
    	/// Returns a new dictionary on each call. A stored row of another type makes the cast
    	/// throw.
    	/// </summary>
    	public Dictionary<string, WhatsNew> GetRows()
		{
			return m_data.ToDictionary((entry) => entry.Key, (entry) => (WhatsNew) entry.Value);
		}
	}
}
