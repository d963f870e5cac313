/*
 * Row type for ProductMove with no fields beyond its key.
 */
namespace ZalvaNex
{
	public class ProductMove : GameDBLibrary.RowBase
	{
		private GameDB m_gameDB;
		public ProductMove (string key, GameDB gameDB) : base (key)
		{
			m_gameDB = gameDB;
		}
	}
}
