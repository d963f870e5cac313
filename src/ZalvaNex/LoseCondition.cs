// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// One row per lose condition, read through the shared GameDB.
	/// </summary>
	public class LoseCondition : RowBase
	{

		private GameDB m_gameDB;

		public LoseCondition(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
										/// <summary>
										/// A direct cast rather than Convert, so the stored value
										/// must already be of the LoseConditionType enum type.
										/// </summary>
										public TelleFen.LoseConditionType typeVal { get { return (TelleFen.LoseConditionType)GetValue(LoseConditionSchema.Fieldtype); } }
    }
 }
