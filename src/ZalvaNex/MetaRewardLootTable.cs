/*
 * Carries only its key; MetaReward and MetaRewardLootTableItem resolve their lootTable keys to it.
 */
using GameDBLibrary;

namespace ZalvaNex
{
	// META REWARD LOOT TABLE
	public class MetaRewardLootTable : RowBase
	{
		GameDB m_gameDB;

		public MetaRewardLootTable(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
	}
}
