/*
 * Row type whose typeVal casts the stored type value directly to MetaRewardLootTableItemType, the
 * enum its table declares.
 */
namespace ZalvaNex
{
	public class ProductMetaReward : GameDBLibrary.RowBase
	{
		private GameDB m_gameDB;
		public ProductMetaReward (string key, GameDB gameDB) : base (key)
		{
			m_gameDB = gameDB;
		}

		public Priravex.BSM.MetaRewardLootTableItemType typeVal {
			get {
				return (Priravex.BSM.MetaRewardLootTableItemType)GetValue (ProductMetaRewardSchema.Fieldtype);
			}
		}
	}
}
