/*
 * Wraps the MetaRewardSystem table, whose rows are keyed by enum values. Every lookup turns the
 * enum into its name with ToString before indexing m_data. GetRows reverses that step with
 * Enum.Parse, so stored keys must be member names of Priravex.BSM.MetaRewardSystem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MetaRewardSystemTable : TableBase
	{
		/// <summary>
		/// KeyType.ENUM together with the enum type tells TableBase that row keys are names of that
		/// enum.
		/// </summary>
		public MetaRewardSystemTable (Func<string, RowBase>rowFactory) :
			base (MetaRewardSystemSchema.TableName, KeyType.ENUM, typeof(Priravex.BSM.MetaRewardSystem), rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>()
					 {
						 {MetaRewardSystemSchema.FieldcategoryFactor, new FieldBase(MetaRewardSystemSchema.FieldcategoryFactor, FieldType.INTEGER, false)},
						 {MetaRewardSystemSchema.FieldcategoryType, new FieldBase(MetaRewardSystemSchema.FieldcategoryType, FieldType.ENUM, false, typeof(Priravex.BSM.MetaRewardCategoryType))},
					 };
		}

		public MetaRewardSystem GetByKey(Priravex.BSM.MetaRewardSystem key)
		{
			// Indexes without a presence check, so call TryGetByKey when the key may be absent. A
			// row of another class comes back as null because of the as cast.
			return m_data[key.ToString()] as MetaRewardSystem;
		}

		public bool TryGetByKey(Priravex.BSM.MetaRewardSystem key, out MetaRewardSystem row)
		{
			row = null;
			if(m_data.ContainsKey(key.ToString()))
			{
				row = m_data[key.ToString()] as MetaRewardSystem;
				// This returns false both when the key is missing and when the stored row is not a
				// MetaRewardSystem.
				return row != null;
			}
			return false;
		}


		public Dictionary<Priravex.BSM.MetaRewardSystem, MetaRewardSystem> GetRows ()
		{
			// Enum.Parse throws ArgumentException for a stored key that is not a member name. The
			// explicit cast throws InvalidCastException for a row of another class, unlike the as
			// casts in the lookups.
			return m_data.ToDictionary (entry => (Priravex.BSM.MetaRewardSystem)Enum.Parse (typeof(Priravex.BSM.MetaRewardSystem), entry.Key), entry => (MetaRewardSystem)entry.Value);
		}
	}
}
