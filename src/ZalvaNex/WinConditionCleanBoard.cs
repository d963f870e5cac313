/*
 * Row type for WinConditionCleanBoard with no fields of its own, only its key and the GameDB.
 */
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class WinConditionCleanBoard : RowBase
	{
		private GameDB m_gameDB;

		public WinConditionCleanBoard(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
	}
}
