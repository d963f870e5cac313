/*
 * Table for WinConditionCleanBoard rows. Its field map is empty, so rows hold no typed values. It
 * passes "WinCondition" to the base, and its lookups cast rows to WinConditionCleanBoard.
 */
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class WinConditionCleanBoardTable : TableBase
	{
		public WinConditionCleanBoardTable(System.Func<string, RowBase> rowFactory) : base(WinConditionCleanBoardSchema.TableName, KeyType.KeyString, "WinCondition", rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>{};
		}

		public WinConditionCleanBoard GetByKey(string key)
		{
			return this.m_data[key] as WinConditionCleanBoard;
		}

		/// <summary>
		/// Returns false for a missing key and for a row of another type alike.
		/// </summary>
		public bool TryGetByKey(string key, out WinConditionCleanBoard row)
		{
			row = null;
			if (this.m_data.ContainsKey(key))
			{
				row = this.m_data[key] as WinConditionCleanBoard;
				return row != null;
			}
			return false;
		}

    	public Dictionary<string, WinConditionCleanBoard> GetRows()
		{
			return m_data.ToDictionary((entry) => entry.Key, (entry) => (WinConditionCleanBoard) entry.Value);
		}
	}
}
