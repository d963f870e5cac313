/*
 * Reads one MetaRewardSystem row's two values by column name through RowBase.GetValue. The integer
 * value goes through Convert.ChangeType, and the enum value is unboxed directly.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MetaRewardSystem : RowBase
	{
		private GameDB m_gameDB;
		public MetaRewardSystem(string key, GameDB gameDB) :
			base(key)
		{
			m_gameDB = gameDB;
		}

		public int categoryFactorVal {
			get {
				// Convert.ChangeType lets any stored numeric or convertible value come back as
				// int, for example a stored long 3 becomes 3.
				return (int)Convert.ChangeType(GetValue(MetaRewardSystemSchema.FieldcategoryFactor), typeof(int));
			}
		}
		public Priravex.BSM.MetaRewardCategoryType categoryTypeVal {
			get {
				// This is a plain unboxing cast, so the stored object must already be a
				// MetaRewardCategoryType or a boxed value of its underlying type. Any other type
				// throws InvalidCastException.
				return (Priravex.BSM.MetaRewardCategoryType)GetValue(MetaRewardSystemSchema.FieldcategoryType);
			}
		}
	}
}
