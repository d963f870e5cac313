// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// A row with no fields of its own, grouped under LoseCondition.
	/// </summary>
	public class LoseConditionMoves : RowBase
	{

		private GameDB m_gameDB;

		public LoseConditionMoves(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
    }
 }
