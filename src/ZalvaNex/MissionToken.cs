/*
 * Wraps one MissionToken row. amount is read as a float. The info and type columns hold key
 * strings, which are resolved into MissionTokenInfo and MissionTokenType rows through the GameDB
 * given to the constructor.
 */
using System;
using GameDBLibrary;
using TelleFen;

namespace ZalvaNex
{
	public class MissionToken : RowBase
	{
		private GameDB m_gameDB;

		public MissionToken(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public float amountVal
		{
			get
			{
				// MissionTokenTable declares amount as Int; Convert.ChangeType widens the stored
				// value to float.
				return (float)Convert.ChangeType(GetValue(MissionTokenSchema.Fieldamount), typeof(float));
			}
		}

				public string infoKeyVal
				{
					get
					{
						return (string)Convert.ChangeType(GetValue(MissionTokenSchema.Fieldinfo), typeof(string));
					}
				}

				public MissionTokenInfo infoVal
				{
					get
					{
						return infoKeyVal != null ? m_gameDB.MissionTokenInfoTable.GetByKey(infoKeyVal) : null;
					}
				}

				public string typeKeyVal
				{
					get
					{
						return (string)Convert.ChangeType(GetValue(MissionTokenSchema.Fieldtype), typeof(string));
					}
				}

				public MissionTokenType typeVal
				{
					get
					{
						return typeKeyVal != null ? m_gameDB.MissionTokenTypeTable.GetByKey(typeKeyVal) : null;
					}
				}
	}
}
