/*
 * Wraps one MissionTokenInfo row. Both Enum columns are cast directly from GetValue to TileColor
 * and TileType, with no Convert.ChangeType step.
 */
using GameDBLibrary;
using TelleFen;

namespace ZalvaNex
{
	public class MissionTokenInfo : RowBase
	{
		private GameDB m_gameDB;

		public MissionTokenInfo(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

				public TileColor tileColorVal
				{
					get
					{
						return (TileColor)GetValue(MissionTokenInfoSchema.FieldtileColor);
					}
				}

				public TileType tileTypeVal
				{
					get
					{
						return (TileType)GetValue(MissionTokenInfoSchema.FieldtileType);
					}
				}
	}
}
