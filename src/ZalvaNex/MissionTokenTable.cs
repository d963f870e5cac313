/*
 * Declares the columns of the MissionToken table and provides typed row lookups. The constructor
 * hands the table name, KeyType.Local and the row factory to TableBase, then fills m_fields. The
 * lookup methods cast rows from m_data to MissionToken.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionTokenTable : TableBase
	{
		public MissionTokenTable(Func<string, RowBase> rowFactory) : base(MissionTokenSchema.TableName, KeyType.Local, null, rowFactory)
		{
			// info and type store keys into the MissionTokenInfo and MissionTokenType tables.
			// MissionToken resolves these keys through the matching GameDB tables.
			m_fields = new Dictionary<string, FieldBase>()
			{
				{ MissionTokenSchema.Fieldamount, 
					new FieldBase(
						MissionTokenSchema.Fieldamount,
						FieldType.Int, false,
						null) },
				{ MissionTokenSchema.Fieldinfo, 
					new FieldBase(
						MissionTokenSchema.Fieldinfo,
						FieldType.StringKey, false,
						"MissionTokenInfo") },
				{ MissionTokenSchema.Fieldtype, 
					new FieldBase(
						MissionTokenSchema.Fieldtype,
						FieldType.StringKey, false,
						"MissionTokenType") }
			};
		}

		public MissionToken GetByKey(string key)
		{
			return m_data[key] as MissionToken;
		}

		public bool TryGetByKey(string key, out MissionToken row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as MissionToken;
				if (row != null)
					return true;
			}
			return false;
		}

		public Dictionary<string, MissionToken> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => entry.Value as MissionToken);
		}
	}
}
