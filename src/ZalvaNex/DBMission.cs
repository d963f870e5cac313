/*
 * Defines the Mission table and the tier rows tied to it. MissionTable registers four columns with
 * TableBase and returns its stored rows typed as Mission. MissionTier reads one tier row's values
 * by the column names in MissionTierSchema, converts them to typed properties, and resolves
 * reference columns into rows of other tables through the GameDB it was built with. MissionSchema
 * holds the table, column and row-key strings for MissionTable. Every MissionTier getter reads and
 * converts on each access, and nothing is cached.
 */
using System.Collections.Generic;
using GameDBLibrary;
using System.Linq;

namespace ZalvaNex
{
    /// <summary>
    /// Keys are supplied explicitly: KeyType.MANUAL is passed with null as the extra base argument.
    /// Lookups cast stored rows to Mission, so the rowFactory passed in must produce Mission
    /// instances for GetByKey and TryGetByKey to return non-null.
    /// </summary>
    public class MissionTable : TableBase
    {
        public MissionTable(System.Func<string, RowBase> rowFactory)
            : base(MissionSchema.TableName, KeyType.MANUAL, null, rowFactory)
        {
            // Each entry is keyed by the same name its FieldBase carries. REFERENCE columns also
            // name the table they point into (MissionCategory, Level, MissionTier). Of the four
            // columns, only tiers passes true as the third FieldBase argument.
            m_fields = new Dictionary<string, FieldBase>()
            {
                {MissionSchema.FieldcanBeInitial, new FieldBase(MissionSchema.FieldcanBeInitial,FieldType.BOOL,false)},
                {MissionSchema.Fieldcategory, new FieldBase(MissionSchema.Fieldcategory,FieldType.REFERENCE,false,"MissionCategory")},
                {MissionSchema.FieldlevelToActivate, new FieldBase(MissionSchema.FieldlevelToActivate,FieldType.REFERENCE,false,"Level")},
                {MissionSchema.Fieldtiers, new FieldBase(MissionSchema.Fieldtiers,FieldType.REFERENCE,true,"MissionTier")},
            };
        }

        public Mission GetByKey(string key)
        {
            // Indexes m_data directly with no presence check, so a missing key is left to the
            // m_data indexer itself. A stored row of another RowBase type yields null through the
            // as cast. Use TryGetByKey when the key may be absent.
            return m_data[key] as Mission;
        }
        public bool TryGetByKey(string key, out Mission row)
        {
            // The out value is set to null first, so it is null on every false return.
            row = null;
            // Returns false both when the key is absent and when the stored row is not a Mission,
            // so true always means row is non-null.
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as Mission;
                return (row != null);
            }
            return false;
        }
        public Dictionary<string,Mission> GetRows()
        {
            // Builds a new dictionary on each call, so adding or removing entries in it leaves the
            // table untouched, though the row objects are shared. The hard cast throws
            // InvalidCastException if any stored row is not a Mission, unlike the as casts above.
            return m_data.ToDictionary(entry => entry.Key, entry => (Mission)entry.Value);
        }
    }

    public class MissionTier : RowBase
    {
        /// <summary>
        /// Gives access to the other tables that stored reference keys are resolved against. It is
        /// set once in the constructor and used only by the reference getters below.
        /// </summary>
        private GameDB m_gameDB;
        public MissionTier(string key,GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }

        /// <summary>
        /// Convert.ChangeType accepts any IConvertible stored value. For example, a stored double
        /// 2.5 becomes 2.5f, and a string "2.5" is parsed with the current culture. A null stored
        /// value throws InvalidCastException because float is a value type.
        /// </summary>
        public float autoCompletedPriceVal{ get { return (float)System.Convert.ChangeType(GetValue(MissionTierSchema.FieldautoCompletedPrice), typeof(float));}}

		public string descriptionVal{ get { return (string)System.Convert.ChangeType(GetValue(MissionTierSchema.Fielddescription), typeof(string));}}

		public bool isRepeatableVal{ get { return (bool)System.Convert.ChangeType(GetValue(MissionTierSchema.FieldisRepeatable), typeof(bool));}}

		public bool isSkipableVal{ get { return (bool)System.Convert.ChangeType(GetValue(MissionTierSchema.FieldisSkipable), typeof(bool));}}

		/// <summary>
		/// Integer conversion rounds and range-checks. A stored 12L gives 12, a stored double 2.5
		/// gives 2 (rounding to even), and a value beyond int range throws OverflowException.
		/// </summary>
		public int maxLevelVal{ get { return (int)System.Convert.ChangeType(GetValue(MissionTierSchema.FieldmaxLevel), typeof(int));}}

		public int minLevelVal{ get { return (int)System.Convert.ChangeType(GetValue(MissionTierSchema.FieldminLevel), typeof(int));}}

		public int missionPointsVal{ get { return (int)System.Convert.ChangeType(GetValue(MissionTierSchema.FieldmissionPoints), typeof(int));}}

		public string nameVal{ get { return (string)System.Convert.ChangeType(GetValue(MissionTierSchema.Fieldname), typeof(string));}}

		/// <summary>
		/// For a string target, ChangeType returns null when the stored value is null, which is the
		/// case rewardsVal tests before looking up.
		/// </summary>
		public string rewardsKeyVal{ get { return (string)System.Convert.ChangeType(GetValue(MissionTierSchema.Fieldrewards), typeof(string));}}

		/// <summary>
		/// Resolves the key through MissionRewardTable.GetByKey, which indexes without a presence
		/// check, so a non-null key has to name an existing row. A null key returns null with no
		/// lookup. The key is read and converted twice: once for the test and once for the lookup.
		/// </summary>
		public MissionReward rewardsVal{ get { return rewardsKeyVal != null ? m_gameDB.MissionRewardTable.GetByKey(rewardsKeyVal):null; }}

		public string thumbnailKeyVal{ get { return (string)System.Convert.ChangeType(GetValue(MissionTierSchema.Fieldthumbnail), typeof(string));}}

		/// <summary>
		/// Follows the same null short-circuit as rewardsVal, against ThumbnailTable.
		/// </summary>
		public Thumbnail thumbnailVal{ get { return thumbnailKeyVal != null ? m_gameDB.ThumbnailTable.GetByKey(thumbnailKeyVal):null; }}

		public float timeToAccomplishVal{ get { return (float)System.Convert.ChangeType(GetValue(MissionTierSchema.FieldtimeToAccomplish), typeof(float));}}

		/// <summary>
		/// The stored value has to be a List&lt;object&gt;. Each element is converted to string, so
		/// a null element stays null and a number 7 becomes "7". A new list is built on every
		/// access.
		/// </summary>
		public List<string> tokensKeyVal{ get { return (GetValue(MissionTierSchema.Fieldtokens) as List<object>).Select(objVal => (string)System.Convert.ChangeType(objVal, typeof(string))).ToList();}}

		/// <summary>
		/// Maps keys to MissionToken rows one to one and keeps null keys as null entries. The
		/// result therefore has the same length and order as tokensKeyVal; for example, ["a", null]
		/// gives [row a, null].
		/// </summary>
		public List<MissionToken> tokensVal{ get { return tokensKeyVal.Select(key => key != null ? m_gameDB.MissionTokenTable.GetByKey(key):null).ToList(); }}
    }

	/// <summary>
	/// TableName goes to the MissionTable base constructor, and the Field strings key m_fields
	/// there. The constants under Keys are row-key strings usable as the key argument of
	/// MissionTable lookups.
	/// </summary>
	public static class MissionSchema 
    {
		public static string TableName = "Mission";

        //Fields
        public static string FieldcanBeInitial = "canBeInitial";
		public static string Fieldcategory = "category";
		public static string FieldlevelToActivate = "levelToActivate";
		public static string Fieldtiers = "tiers";
        
        //Keys
        public static string KeyAddmovesTile_10 = "AddmovesTile_10";
		public static string KeyAddmovesTile_15 = "AddmovesTile_15";
		public static string KeyAddmovesTile_5 = "AddmovesTile_5";
		public static string KeyBells_12 = "Bells_12";
		public static string KeyBells_25 = "Bells_25";
		public static string KeyBells_40 = "Bells_40";
		public static string KeyCollect_Blue_1000 = "Collect_Blue_1000";
		public static string KeyCollect_Blue_1500 = "Collect_Blue_1500";
		public static string KeyCollect_Blue_2000 = "Collect_Blue_2000";
		public static string KeyCollect_Blue_3000 = "Collect_Blue_3000";
		public static string KeyCollect_Blue_3500 = "Collect_Blue_3500";
		public static string KeyCollect_Blue_500 = "Collect_Blue_500";
		public static string KeyCollect_Green_1000 = "Collect_Green_1000";
		public static string KeyCollect_Green_1500 = "Collect_Green_1500";
		public static string KeyCollect_Green_2000 = "Collect_Green_2000";
		public static string KeyCollect_Green_3000 = "Collect_Green_3000";
		public static string KeyCollect_Green_3500 = "Collect_Green_3500";
		public static string KeyCollect_Green_500 = "Collect_Green_500";
		public static string KeyCollect_Red_1000 = "Collect_Red_1000";
		public static string KeyCollect_Red_1500 = "Collect_Red_1500";
		public static string KeyCollect_Red_20 = "Collect_Red_20";
		public static string KeyCollect_Red_2000 = "Collect_Red_2000";
		public static string KeyCollect_Red_3000 = "Collect_Red_3000";
		public static string KeyCollect_Red_3500 = "Collect_Red_3500";
		public static string KeyCollect_Red_500 = "Collect_Red_500";
		public static string KeyCollect_Yellow_1000 = "Collect_Yellow_1000";
		public static string KeyCollect_Yellow_1500 = "Collect_Yellow_1500";
		public static string KeyCollect_Yellow_2000 = "Collect_Yellow_2000";
		public static string KeyCollect_Yellow_3000 = "Collect_Yellow_3000";
		public static string KeyCollect_Yellow_3500 = "Collect_Yellow_3500";
		public static string KeyCollect_Yellow_500 = "Collect_Yellow_500";
		public static string KeyCompere_Recipe = "Compere_Recipe";
		public static string KeyComplete_Country = "Complete_Country";
		public static string KeyComplete_Level_12 = "Complete_Level_12";
		public static string KeyComplete_Level_3 = "Complete_Level_3";
		public static string KeyComplete_Level_6 = "Complete_Level_6";
		public static string KeyDestroy_Blocker_100 = "Destroy_Blocker_100";
		public static string KeyDestroy_Blocker_30 = "Destroy_Blocker_30";
		public static string KeyDestroy_Blocker_50 = "Destroy_Blocker_50";
		public static string KeyDestroy_Bomb_30 = "Destroy_Bomb_30";
		public static string KeyDestroy_Bomb_40 = "Destroy_Bomb_40";
		public static string KeyDestroy_Bomb_80 = "Destroy_Bomb_80";
		public static string KeyDestroy_Butterfly_20 = "Destroy_Butterfly_20";
		public static string KeyDestroy_Butterfly_40 = "Destroy_Butterfly_40";
		public static string KeyDestroy_Butterfly_60 = "Destroy_Butterfly_60";
		public static string KeyDestroy_Choco_100 = "Destroy_Choco_100";
		public static string KeyDestroy_Choco_250 = "Destroy_Choco_250";
		public static string KeyDestroy_Choco_50 = "Destroy_Choco_50";
		public static string KeyDestroy_Horizontal_20 = "Destroy_Horizontal_20";
		public static string KeyDestroy_Horizontal_40 = "Destroy_Horizontal_40";
		public static string KeyDestroy_Horizontal_60 = "Destroy_Horizontal_60";
		public static string KeyDestroy_Mimetic_100 = "Destroy_Mimetic_100";
		public static string KeyDestroy_Mimetic_200 = "Destroy_Mimetic_200";
		public static string KeyDestroy_Mimetic_50 = "Destroy_Mimetic_50";
		public static string KeyDestroy_Rotating_20 = "Destroy_Rotating_20";
		public static string KeyDestroy_Rotating_40 = "Destroy_Rotating_40";
		public static string KeyDestroy_Rotating_60 = "Destroy_Rotating_60";
		public static string KeyFallTiles_1000 = "FallTiles_1000";
		public static string KeyFallTiles_1500 = "FallTiles_1500";
		public static string KeyFallTiles_500 = "FallTiles_500";
		public static string KeyGet_Stars_15 = "Get_Stars_15";
		public static string KeyGet_Stars_30 = "Get_Stars_30";
		public static string KeyGet_Stars_50 = "Get_Stars_50";
		public static string KeyMovesLeft_5 = "MovesLeft_5";
		public static string KeyOpenChest = "OpenChest";
		public static string KeyPoints_1M = "Points_1M";
		public static string KeyPoints_2M = "Points_2M";
		public static string KeyPoints_300m = "Points_300m";
		public static string KeyPowerup_100 = "Powerup_100";
		public static string KeyPowerup_250 = "Powerup_250";
		public static string KeyPowerup_500 = "Powerup_500";
		public static string KeyReachLevel_25 = "ReachLevel_25";
		public static string KeyReachLevel_50 = "ReachLevel_50";
		public static string KeyReachLevel_80 = "ReachLevel_80";
		public static string KeyRescue_20 = "Rescue_20";
		public static string KeyRescue_30 = "Rescue_30";
		public static string KeyRescue_50 = "Rescue_50";
		public static string KeyReveal_Hidden_30 = "Reveal_Hidden_30";
		public static string KeyReveal_Hidden_50 = "Reveal_Hidden_50";
		public static string KeyReveal_Hidden_70 = "Reveal_Hidden_70";
    }
}
