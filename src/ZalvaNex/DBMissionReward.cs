/*
 * Defines the MissionReward table, whose one column, products, references the Product table.
 * MissionRewardTable registers that column and returns rows typed as MissionReward, and
 * MissionReward turns the stored key into a Product through its GameDB. MissionTier.rewardsVal
 * reaches these rows through MissionRewardTable.GetByKey.
 */
using System.Collections.Generic;
using GameDBLibrary;
using System.Linq;

namespace ZalvaNex
{
    public class MissionRewardTable : TableBase
    {
        public MissionRewardTable(System.Func<string, RowBase> rowFactory)
            : base(MissionRewardSchema.TableName, KeyType.MANUAL, null, rowFactory)
        {
            // products is registered with false as the third argument, and productsVal resolves it
            // to one Product or null.
            m_fields = new Dictionary<string, FieldBase>()
            {
                {MissionRewardSchema.Fieldproducts, new FieldBase(MissionRewardSchema.Fieldproducts,FieldType.REFERENCE,false,"Product")},
            };
        }

        public MissionReward GetByKey(string key)
        {
            // Indexes with no presence check. MissionTier.rewardsVal calls this with any non-null
            // key it holds.
            return m_data[key] as MissionReward;
        }
        public bool TryGetByKey(string key, out MissionReward row)
        {
            row = null;
            // Returns false for an absent key and for a row that is not a MissionReward alike.
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as MissionReward;
                return (row != null);
            }
            return false;
        }
        public Dictionary<string,MissionReward> GetRows()
        {
            // The hard cast makes this throw InvalidCastException if any stored row is not a
            // MissionReward.
            return m_data.ToDictionary(entry => entry.Key, entry => (MissionReward)entry.Value);
        }
    }

    public class MissionReward : RowBase
    {
        private GameDB m_gameDB;
        public MissionReward(string key,GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }

		public string productsKeyVal{ get { return (string)System.Convert.ChangeType(GetValue(MissionRewardSchema.Fieldproducts), typeof(string));}}

		/// <summary>
		/// A null stored products value converts to a null key, which returns null without touching
		/// ProductTable.
		/// </summary>
		public Product productsVal{ get { return productsKeyVal != null ? m_gameDB.ProductTable.GetByKey(productsKeyVal):null; }}
    }

	public static class MissionRewardSchema 
    {
		public static string TableName = "MissionReward";

        //Fields
        public static string Fieldproducts = "products";
        
        //Keys
        public static string Key10goldReward = "10goldReward";
		public static string Key20goldReward = "20goldReward";
		public static string Key30GoldReward = "30GoldReward";
		public static string KeyBooster2Reward = "Booster2Reward";
		public static string KeyBooster3Reward = "Booster3Reward";
		public static string KeyBoosterReward = "BoosterReward";
		public static string KeyExplosive2Reward = "Explosive2Reward";
		public static string KeyExplosive3Reward = "Explosive3Reward";
		public static string KeyExplosive4Reward = "Explosive4Reward";
		public static string KeyExplosive5Reward = "Explosive5Reward";
		public static string KeyExplosiveReward = "ExplosiveReward";
		public static string Keylives2Reward = "lives2Reward";
		public static string Keylives3Reward = "lives3Reward";
		public static string KeylivesReward = "livesReward";
    }
}
