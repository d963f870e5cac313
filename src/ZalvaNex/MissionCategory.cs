/*
 * Defines the MissionCategory row, which has no columns of its own and keeps only its key and the
 * GameDB it was built with.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionCategory : RowBase
	{
		private GameDB m_gameDB;
		public MissionCategory(string key, GameDB gameDB) :
			base(key)
		{
			m_gameDB = gameDB;
		}

	}
}
