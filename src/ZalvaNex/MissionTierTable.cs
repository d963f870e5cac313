/*
 * Declares the column layout of the MissionTier table and gives typed access to its rows. The
 * constructor passes the table name, KeyType.Local and the caller's row factory to TableBase, then
 * fills m_fields with one FieldBase per schema column. Rows held in m_data are returned as
 * MissionTier by the three lookup methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionTierTable : TableBase
	{
		public MissionTierTable(Func<string, RowBase> rowFactory) : base(MissionTierSchema.TableName, KeyType.Local, null, rowFactory)
		{
			// The last FieldBase argument is null for plain columns. For StringKey columns it
			// names the target table: MissionReward, Thumbnail or MissionToken. Only tokens passes
			// true as the flag.
			m_fields = new Dictionary<string, FieldBase>()
			{
				{ MissionTierSchema.FieldautoCompletedPrice, 
					new FieldBase(
						MissionTierSchema.FieldautoCompletedPrice,
						FieldType.Int, false,
						null) },
				{ MissionTierSchema.Fielddescription, 
					new FieldBase(
						MissionTierSchema.Fielddescription,
						FieldType.String, false,
						null) },
				{ MissionTierSchema.FieldisRepeatable, 
					new FieldBase(
						MissionTierSchema.FieldisRepeatable,
						FieldType.Bool, false,
						null) },
				{ MissionTierSchema.FieldisSkipable, 
					new FieldBase(
						MissionTierSchema.FieldisSkipable,
						FieldType.Bool, false,
						null) },
				{ MissionTierSchema.FieldmaxLevel, 
					new FieldBase(
						MissionTierSchema.FieldmaxLevel,
						FieldType.Float, false,
						null) },
				{ MissionTierSchema.FieldminLevel, 
					new FieldBase(
						MissionTierSchema.FieldminLevel,
						FieldType.Float, false,
						null) },
				{ MissionTierSchema.FieldmissionPoints, 
					new FieldBase(
						MissionTierSchema.FieldmissionPoints,
						FieldType.Float, false,
						null) },
				{ MissionTierSchema.Fieldname, 
					new FieldBase(
						MissionTierSchema.Fieldname,
						FieldType.String, false,
						null) },
				{ MissionTierSchema.Fieldrewards, 
					new FieldBase(
						MissionTierSchema.Fieldrewards,
						FieldType.StringKey, false,
						"MissionReward") },
				{ MissionTierSchema.Fieldthumbnail, 
					new FieldBase(
						MissionTierSchema.Fieldthumbnail,
						FieldType.StringKey, false,
						"Thumbnail") },
				{ MissionTierSchema.FieldtimeToAccomplish, 
					new FieldBase(
						MissionTierSchema.FieldtimeToAccomplish,
						FieldType.Int, false,
						null) },
				{ MissionTierSchema.Fieldtokens, 
					new FieldBase(
						MissionTierSchema.Fieldtokens,
						FieldType.StringKey, true,
						"MissionToken") }
			};
		}

		public MissionTier GetByKey(string key)
		{
			// There is no presence check, unlike TryGetByKey. A stored row of another type comes
			// back as null from the as cast.
			return m_data[key] as MissionTier;
		}

		public bool TryGetByKey(string key, out MissionTier row)
		{
			// Setting row first leaves it defined on every false return.
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as MissionTier;
				if (row != null)
					return true;
			}
			return false;
		}

		public Dictionary<string, MissionTier> GetRows()
		{
			// Builds a new dictionary on each call. A row that is not a MissionTier keeps its key
			// with a null value.
			return m_data.ToDictionary(entry => entry.Key, entry => entry.Value as MissionTier);
		}
	}
}
