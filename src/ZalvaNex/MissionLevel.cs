/*
 * Gives typed access to one MissionLevel row. It reads an integer index and two row keys,
 * resolving them to Recipe and Tile rows through the GameDB passed in at construction, with a
 * fresh lookup on each read.
 */
using System;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MissionLevel : RowBase
	{
		private GameDB m_gameDB;
		public MissionLevel(string key, GameDB gameDB) :
			base(key)
		{
			m_gameDB = gameDB;
		}

		public int indexVal {
			get {
				// Convert.ChangeType turns any stored numeric value into int.
				return (int)Convert.ChangeType(GetValue(MissionLevelSchema.Fieldindex), typeof(int));
			}
		}
		public String recipeUnlockedKeyVal {
			get {
				return (String)Convert.ChangeType(GetValue(MissionLevelSchema.FieldrecipeUnlocked), typeof(String));
			}
		}
		public Recipe recipeUnlockedVal {
			get {
				// A null recipe key gives null. Otherwise RecipeTable.GetByKey runs without a
				// presence check.
				return (recipeUnlockedKeyVal != null) ? m_gameDB.RecipeTable.GetByKey(recipeUnlockedKeyVal) : null; 
			}
		}
		public String tileUnlockedKeyVal {
			get {
				return (String)Convert.ChangeType(GetValue(MissionLevelSchema.FieldtileUnlocked), typeof(String));
			}
		}
		public Tile tileUnlockedVal {
			get {
				// This follows the same rule as the recipe lookup: a null key gives null, and any
				// other key is looked up in TileTable.
				return (tileUnlockedKeyVal != null) ? m_gameDB.TileTable.GetByKey(tileUnlockedKeyVal) : null; 
			}
		}
	}
}
