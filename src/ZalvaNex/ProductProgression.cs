/*
 * Row type for ProductProgression with no fields beyond its key.
 */
namespace ZalvaNex
{
	public class ProductProgression : GameDBLibrary.RowBase
	{
		private GameDB m_gameDB;
		public ProductProgression (string key, GameDB gameDB) : base (key)
		{
			m_gameDB = gameDB;
		}
	}
}
