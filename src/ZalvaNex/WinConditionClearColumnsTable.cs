/*
 * Table for WinConditionClearColumns rows with no registered fields. The base gets
 * KeyType.KeyString and "WinCondition", and each lookup casts rows to WinConditionClearColumns.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class WinConditionClearColumnsTable : TableBase
	{
		public WinConditionClearColumnsTable(System.Func<string, RowBase> rowFactory) : base(WinConditionClearColumnsSchema.TableName, KeyType.KeyString, "WinCondition", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>{};
		}

		public WinConditionClearColumns GetByKey(string key)
		{
			return this.m_data[key] as WinConditionClearColumns;
		}

		public bool TryGetByKey(string key, out WinConditionClearColumns row)
		{
			row = null;
			if (this.m_data.ContainsKey(key))
			{
				row = this.m_data[key] as WinConditionClearColumns;
				return row != null;
			}
			return false;
		}

    	/// <summary>
    	/// The direct cast throws on a stored row of another type, where GetByKey returns null.
    	/// </summary>
    	public Dictionary<string, WinConditionClearColumns> GetRows()
		{
			return m_data.ToDictionary((entry) => entry.Key, (entry) => (WinConditionClearColumns) entry.Value);
		}
	}
}
