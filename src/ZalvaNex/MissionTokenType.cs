/*
 * Row class for MissionTokenType; it holds only its key and the GameDB, with no column accessors.
 */
using GameDBLibrary;
using TelleFen;

namespace ZalvaNex
{
	public class MissionTokenType : RowBase
	{
		private GameDB m_gameDB;

		public MissionTokenType(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

	}
}
