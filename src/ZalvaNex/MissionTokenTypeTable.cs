/*
 * Holds MissionTokenType rows under an empty column map, so a row carries its key and nothing
 * more. GetByKey, TryGetByKey and GetRows behave as in the other tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionTokenTypeTable : TableBase
	{
		public MissionTokenTypeTable(Func<string, RowBase> rowFactory) : base(MissionTokenTypeSchema.TableName, KeyType.Local, null, rowFactory)
		{
			// The empty initializer sets m_fields to an empty dictionary, not null.
			m_fields = new Dictionary<string, FieldBase>()
;
		}

		public MissionTokenType GetByKey(string key)
		{
			return m_data[key] as MissionTokenType;
		}

		public bool TryGetByKey(string key, out MissionTokenType row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as MissionTokenType;
				if (row != null)
					return true;
			}
			return false;
		}

		public Dictionary<string, MissionTokenType> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => entry.Value as MissionTokenType);
		}
	}
}
