using GameDBLibrary;

namespace ZalvaNex
{
	///<Summary>
	///This is an auto-generated class representing the LocalizationKey row in the GameDB database.
	///</Summary>
	public class LocalizationKey : RowBase
	{
		/// <summary>
		/// Stored but never read here. The row has only its key and declares no typed accessors.
		/// </summary>
		private GameDB m_gameDB;
		///<Summary>
		///Constructor
		///</Summary>
		///<param name="key">This row's key.</param>
		///<param name="gameDB">The GameDB in which this row resides.</param>
		public LocalizationKey(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}
	}
}
