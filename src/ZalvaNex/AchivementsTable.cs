/*
 * Declares the Achivements table, with string keys and three fields, two of them references to the
 * MissionCategory and MissionTokenInfo tables.
 */
using TelleFen;
using GameDBLibrary;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex {
	public class AchivementsTable : TableBase
	{	
		public AchivementsTable(Func<string, RowBase> rowFactory)
			: base(AchivementsSchema.TableName, KeyType.String, null, rowFactory)
		{	
			m_fields = new Dictionary<string, FieldBase>()
			{
				{ AchivementsSchema.Fieldcategory, new FieldBase(AchivementsSchema.Fieldcategory, FieldType.Reference, false, "MissionCategory") },
				{ AchivementsSchema.FieldstoreId, new FieldBase(AchivementsSchema.FieldstoreId, FieldType.String, false, null) },
				{ AchivementsSchema.FieldtokenInfo, new FieldBase(AchivementsSchema.FieldtokenInfo, FieldType.Reference, false, "MissionTokenInfo") }
			};
		}

		public Achivements GetByKey(string key)
		{
			// Indexes m_data with no presence check; use TryGetByKey when the key may be absent.
			return m_data[key] as Achivements;
		}
		
		public bool TryGetByKey(string key, out Achivements row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				// Returns true only when the key exists and the stored row is an Achivements.
				row = m_data[key] as Achivements;
				return (row != null);
			}
			return false;
		}

		public Dictionary<string, Achivements> GetRows()
		{
			// Returns a fresh copy on each call, so adding to it does not change the table.
			return m_data.ToDictionary(entry => entry.Key,
											 entry => (Achivements)entry.Value);
		}

	}
}
