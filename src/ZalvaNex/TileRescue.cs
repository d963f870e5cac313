/*
 * Row for TileRescue with no typed field getters, holding only its key and the GameDB.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	public class TileRescue : RowBase
	{
		GameDB m_gameDB;

		public TileRescue(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}			

	}
}
