/*
 * Declares the two enum columns of the MissionTokenInfo table and provides typed lookups.
 * MissionToken.infoVal resolves its keys against this table through GameDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using TelleFen;

namespace ZalvaNex
{
	public class MissionTokenInfoTable : TableBase
	{
		public MissionTokenInfoTable(Func<string, RowBase> rowFactory) : base(MissionTokenInfoSchema.TableName, KeyType.Local, null, rowFactory)
		{
			// For Enum columns the last FieldBase argument is the enum Type, not a table name.
			// MissionTokenInfo casts stored values to these same two types.
			m_fields = new Dictionary<string, FieldBase>()
			{
				{ MissionTokenInfoSchema.FieldtileColor, 
					new FieldBase(
						MissionTokenInfoSchema.FieldtileColor,
						FieldType.Enum, false,
						typeof(TileColor)) },
				{ MissionTokenInfoSchema.FieldtileType, 
					new FieldBase(
						MissionTokenInfoSchema.FieldtileType,
						FieldType.Enum, false,
						typeof(TileType)) }
			};
		}

		public MissionTokenInfo GetByKey(string key)
		{
			return m_data[key] as MissionTokenInfo;
		}

		public bool TryGetByKey(string key, out MissionTokenInfo row)
		{
			row = null;
			if (m_data.ContainsKey(key))
			{
				row = m_data[key] as MissionTokenInfo;
				if (row != null)
					return true;
			}
			return false;
		}

		public Dictionary<string, MissionTokenInfo> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => entry.Value as MissionTokenInfo);
		}
	}
}
