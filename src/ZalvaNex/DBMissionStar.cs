/*
 * Defines the MissionStar table. MissionStarTable registers three integer columns and one
 * reference to RewardPropability rows, and returns its rows typed as MissionStar. MissionStar
 * converts each stored value on read and resolves the reference through the GameDB given to it.
 * MissionStarSchema holds the names, including 24 row keys from starMission01 to starMission24.
 */
using System.Collections.Generic;
using GameDBLibrary;
using System.Linq;

namespace ZalvaNex
{
    public class MissionStarTable : TableBase
    {
        /// <summary>
        /// Keys are manual, with null as the extra base argument, as in the Mission and
        /// MissionReward tables.
        /// </summary>
        public MissionStarTable(System.Func<string, RowBase> rowFactory)
            : base(MissionStarSchema.TableName, KeyType.MANUAL, null, rowFactory)
        {
            // The reference target "RewardPropability" is used as it stands; it names the same
            // table that rewardProbabilityVal reads through RewardPropabilityTable.
            m_fields = new Dictionary<string, FieldBase>()
            {
                {MissionStarSchema.Fieldamount, new FieldBase(MissionStarSchema.Fieldamount,FieldType.INT,false)},
                {MissionStarSchema.Fieldindex, new FieldBase(MissionStarSchema.Fieldindex,FieldType.INT,false)},
                {MissionStarSchema.Fieldrepetitions, new FieldBase(MissionStarSchema.Fieldrepetitions,FieldType.INT,false)},
                {MissionStarSchema.FieldrewardProbability, new FieldBase(MissionStarSchema.FieldrewardProbability,FieldType.REFERENCE,false,"RewardPropability")},
            };
        }

        public MissionStar GetByKey(string key)
        {
            // Indexes directly with no presence check. A stored row that is not a MissionStar
            // yields null.
            return m_data[key] as MissionStar;
        }
        public bool TryGetByKey(string key, out MissionStar row)
        {
            row = null;
            // Both an absent key and a row of another type end in false with a null out value.
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as MissionStar;
                return (row != null);
            }
            return false;
        }
        public Dictionary<string,MissionStar> GetRows()
        {
            // Applies a hard cast per entry, which throws InvalidCastException on any row that is
            // not a MissionStar. The returned dictionary is a new copy of the key-to-row pairs.
            return m_data.ToDictionary(entry => entry.Key, entry => (MissionStar)entry.Value);
        }
    }

    public class MissionStar : RowBase
    {
        private GameDB m_gameDB;
        public MissionStar(string key,GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }

        /// <summary>
        /// amount, index and repetitions each throw InvalidCastException when the stored value is
        /// null. They throw OverflowException for stored numbers outside int range, for example
        /// 3000000000.
        /// </summary>
        public int amountVal{ get { return (int)System.Convert.ChangeType(GetValue(MissionStarSchema.Fieldamount), typeof(int));}}

		public int indexVal{ get { return (int)System.Convert.ChangeType(GetValue(MissionStarSchema.Fieldindex), typeof(int));}}

		public int repetitionsVal{ get { return (int)System.Convert.ChangeType(GetValue(MissionStarSchema.Fieldrepetitions), typeof(int));}}

		public string rewardProbabilityKeyVal{ get { return (string)System.Convert.ChangeType(GetValue(MissionStarSchema.FieldrewardProbability), typeof(string));}}

		/// <summary>
		/// A null key short-circuits to null. Otherwise the key goes to
		/// RewardPropabilityTable.GetByKey on every read, with nothing cached.
		/// </summary>
		public RewardPropability rewardProbabilityVal{ get { return rewardProbabilityKeyVal != null ? m_gameDB.RewardPropabilityTable.GetByKey(rewardProbabilityKeyVal):null; }}
    }

	/// <summary>
	/// These Field strings key m_fields in MissionStarTable and are passed to GetValue by
	/// MissionStar, so renaming one changes both places at once.
	/// </summary>
	public static class MissionStarSchema 
    {
		public static string TableName = "MissionStar";

        //Fields
        public static string Fieldamount = "amount";
		public static string Fieldindex = "index";
		public static string Fieldrepetitions = "repetitions";
		public static string FieldrewardProbability = "rewardProbability";
        
        //Keys
        public static string KeystarMission01 = "starMission01";
		public static string KeystarMission02 = "starMission02";
		public static string KeystarMission03 = "starMission03";
		public static string KeystarMission04 = "starMission04";
		public static string KeystarMission05 = "starMission05";
		public static string KeystarMission06 = "starMission06";
		public static string KeystarMission07 = "starMission07";
		public static string KeystarMission08 = "starMission08";
		public static string KeystarMission09 = "starMission09";
		public static string KeystarMission10 = "starMission10";
		public static string KeystarMission11 = "starMission11";
		public static string KeystarMission12 = "starMission12";
		public static string KeystarMission13 = "starMission13";
		public static string KeystarMission14 = "starMission14";
		public static string KeystarMission15 = "starMission15";
		public static string KeystarMission16 = "starMission16";
		public static string KeystarMission17 = "starMission17";
		public static string KeystarMission18 = "starMission18";
		public static string KeystarMission19 = "starMission19";
		public static string KeystarMission20 = "starMission20";
		public static string KeystarMission21 = "starMission21";
		public static string KeystarMission22 = "starMission22";
		public static string KeystarMission23 = "starMission23";
		public static string KeystarMission24 = "starMission24";
    }
}
