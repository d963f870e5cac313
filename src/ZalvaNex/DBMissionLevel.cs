/*
 * Defines the MissionLevel table. MissionLevelTable registers three columns, an integer index plus
 * references into Recipe and Tile, and returns its rows typed as MissionLevel. MissionLevel
 * converts stored values on each read and resolves its two references through the GameDB given at
 * construction. MissionLevelSchema supplies the table, column and key strings.
 */
using System.Collections.Generic;
using GameDBLibrary;
using System.Linq;

namespace ZalvaNex
{
    /// <summary>
    /// Created with KeyType.AUTO and "Level" as the extra base argument, where the manual tables
    /// pass null. Every constant under Keys in MissionLevelSchema begins with that same string.
    /// </summary>
    public class MissionLevelTable : TableBase
    {
        public MissionLevelTable(System.Func<string, RowBase> rowFactory)
            : base(MissionLevelSchema.TableName, KeyType.AUTO, "Level", rowFactory)
        {
            // No column here passes true as the third FieldBase argument. The two REFERENCE
            // columns name the Recipe and Tile tables that the row getters read from.
            m_fields = new Dictionary<string, FieldBase>()
            {
                {MissionLevelSchema.Fieldindex, new FieldBase(MissionLevelSchema.Fieldindex,FieldType.INT,false)},
                {MissionLevelSchema.FieldrecipeUnlocked, new FieldBase(MissionLevelSchema.FieldrecipeUnlocked,FieldType.REFERENCE,false,"Recipe")},
                {MissionLevelSchema.FieldtileUnlocked, new FieldBase(MissionLevelSchema.FieldtileUnlocked,FieldType.REFERENCE,false,"Tile")},
            };
        }

        public MissionLevel GetByKey(string key)
        {
            // Indexes directly with no presence check. A row that is not a MissionLevel yields
            // null through the as cast.
            return m_data[key] as MissionLevel;
        }
        public bool TryGetByKey(string key, out MissionLevel row)
        {
            row = null;
            // False covers both an absent key and a row of another type, so the out value is
            // non-null exactly when true is returned.
            if (m_data.ContainsKey(key))
            {
                row = m_data[key] as MissionLevel;
                return (row != null);
            }
            return false;
        }
        public Dictionary<string,MissionLevel> GetRows()
        {
            // Returns a new dictionary per call with a hard cast, which throws
            // InvalidCastException if any stored row is not a MissionLevel.
            return m_data.ToDictionary(entry => entry.Key, entry => (MissionLevel)entry.Value);
        }
    }

    public class MissionLevel : RowBase
    {
        /// <summary>
        /// Used only to reach RecipeTable and TileTable when the reference getters resolve keys.
        /// </summary>
        private GameDB m_gameDB;
        public MissionLevel(string key,GameDB gameDB) : base(key)
        {
            m_gameDB = gameDB;
        }

        /// <summary>
        /// A null stored index throws InvalidCastException, since int is a value type. A stored
        /// long 17 converts to 17.
        /// </summary>
        public int indexVal{ get { return (int)System.Convert.ChangeType(GetValue(MissionLevelSchema.Fieldindex), typeof(int));}}

		public string recipeUnlockedKeyVal{ get { return (string)System.Convert.ChangeType(GetValue(MissionLevelSchema.FieldrecipeUnlocked), typeof(string));}}

		/// <summary>
		/// A null key short-circuits to null with no table access. Otherwise the key goes to
		/// RecipeTable.GetByKey on every read.
		/// </summary>
		public Recipe recipeUnlockedVal{ get { return recipeUnlockedKeyVal != null ? m_gameDB.RecipeTable.GetByKey(recipeUnlockedKeyVal):null; }}

		public string tileUnlockedKeyVal{ get { return (string)System.Convert.ChangeType(GetValue(MissionLevelSchema.FieldtileUnlocked), typeof(string));}}

		/// <summary>
		/// Follows the same null short-circuit as recipeUnlockedVal, against TileTable.
		/// </summary>
		public Tile tileUnlockedVal{ get { return tileUnlockedKeyVal != null ? m_gameDB.TileTable.GetByKey(tileUnlockedKeyVal):null; }}
    }

	/// <summary>
	/// The Key constants carry a four-digit zero-padded number after "Level_", for example
	/// Level_0005.
	/// </summary>
	public static class MissionLevelSchema 
    {
		public static string TableName = "MissionLevel";

        //Fields
        public static string Fieldindex = "index";
		public static string FieldrecipeUnlocked = "recipeUnlocked";
		public static string FieldtileUnlocked = "tileUnlocked";
        
        //Keys
        public static string KeyLevel_0005 = "Level_0005";
		public static string KeyLevel_0009 = "Level_0009";
		public static string KeyLevel_0013 = "Level_0013";
		public static string KeyLevel_0017 = "Level_0017";
		public static string KeyLevel_0022 = "Level_0022";
		public static string KeyLevel_0026 = "Level_0026";
		public static string KeyLevel_0030 = "Level_0030";
		public static string KeyLevel_0033 = "Level_0033";
		public static string KeyLevel_0039 = "Level_0039";
		public static string KeyLevel_0044 = "Level_0044";
		public static string KeyLevel_0049 = "Level_0049";
		public static string KeyLevel_0054 = "Level_0054";
		public static string KeyLevel_0059 = "Level_0059";
		public static string KeyLevel_0063 = "Level_0063";
		public static string KeyLevel_0072 = "Level_0072";
		public static string KeyLevel_0078 = "Level_0078";
		public static string KeyLevel_0084 = "Level_0084";
		public static string KeyLevel_0091 = "Level_0091";
		public static string KeyLevel_0097 = "Level_0097";
		public static string KeyLevel_0102 = "Level_0102";
		public static string KeyLevel_0111 = "Level_0111";
		public static string KeyLevel_0118 = "Level_0118";
		public static string KeyLevel_0125 = "Level_0125";
		public static string KeyLevel_0131 = "Level_0131";
		public static string KeyLevel_0137 = "Level_0137";
		public static string KeyLevel_0142 = "Level_0142";
		public static string KeyLevel_0154 = "Level_0154";
		public static string KeyLevel_0164 = "Level_0164";
		public static string KeyLevel_0174 = "Level_0174";
		public static string KeyLevel_0184 = "Level_0184";
		public static string KeyLevel_0194 = "Level_0194";
		public static string KeyLevel_0204 = "Level_0204";
		public static string KeyLevel_0216 = "Level_0216";
		public static string KeyLevel_0227 = "Level_0227";
		public static string KeyLevel_0239 = "Level_0239";
		public static string KeyLevel_0251 = "Level_0251";
		public static string KeyLevel_0263 = "Level_0263";
		public static string KeyLevel_0274 = "Level_0274";
    }
}
