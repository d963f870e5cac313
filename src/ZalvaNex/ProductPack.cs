/*
 * Row type for ProductPack with no fields beyond its key.
 */
namespace ZalvaNex
{
	public class ProductPack : GameDBLibrary.RowBase
	{
		private GameDB m_gameDB;
		public ProductPack (string key, GameDB gameDB) : base (key)
		{
			m_gameDB = gameDB;
		}
	}
}
