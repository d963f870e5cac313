/*
 * Declares the Achievements table, with string keys, four typed fields and a row factory that
 * builds its rows. Its lookups cast the stored rows to Achievements.
 */
using TelleFen;
using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex {
	public class AchievementsTable : TableBase
	{	
		public AchievementsTable(Func<string, RowBase> rowFactory)
			: base(AchievementsSchema.TableName, KeyType.String, null, rowFactory)
		{	
			// Reference fields name their target table, matching the tables the row getters read;
			// the fourth argument is null for plain types.
			m_fields = new Dictionary<string, FieldBase>()
			{
				{ AchievementsSchema.Fieldcategory, new FieldBase(AchievementsSchema.Fieldcategory, FieldType.Reference, false, "MissionCategory") },
				{ AchievementsSchema.Fieldincrementental, new FieldBase(AchievementsSchema.Fieldincrementental, FieldType.Bool, false, null) },
				{ AchievementsSchema.FieldstoreId, new FieldBase(AchievementsSchema.FieldstoreId, FieldType.String, false, null) },
				{ AchievementsSchema.FieldtokenInfo, new FieldBase(AchievementsSchema.FieldtokenInfo, FieldType.Reference, false, "MissionToken") }
			};
		}

		public Achievements GetByKey(string key)
		{
			// No presence check, unlike TryGetByKey. The 'as' cast gives null for a row of another
			// type.
			return m_data[key] as Achievements;
		}
		
		public bool TryGetByKey(string key, out Achievements row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as Achievements;
				return (row != null);
			}
			return false;
		}

		public Dictionary<string, Achievements> GetRows()
		{
			// Builds a new dictionary on each call. The direct cast throws InvalidCastException
			// for a row of another type, where GetByKey would return null.
			return m_data.ToDictionary(entry => entry.Key,
											 entry => (Achievements)entry.Value);
		}

	}
}
