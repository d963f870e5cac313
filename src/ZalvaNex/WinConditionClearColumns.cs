/*
 * Row type for WinConditionClearColumns with no fields of its own, only its key and the GameDB.
 */
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class WinConditionClearColumns : RowBase
	{
		private GameDB m_gameDB;

		public WinConditionClearColumns(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
	}
}
