/*
 * Reads one row of recipe tile collector configuration. Each key property fetches its schema field
 * from the base row as a string, and each matching reference property resolves that key into a row
 * of another table through the GameDB given at construction. The lookup runs on every property
 * read; no result is cached.
 */
using GameDBLibrary;
using System;

namespace ZalvaNex {
	public class RecipeTileCollectorConfig : RowBase {

	    /// <summary>
	    /// Shared by every reference property to reach the related tables.
	    /// </summary>
	    private GameDB m_gameDB;

		public RecipeTileCollectorConfig(string key, GameDB gameDB) : base(key) {
	        m_gameDB = gameDB;
	    }

		public string recipeIdKeyVal {
			get {
				// Convert.ChangeType turns a null field value into a null string, which the
				// reference properties treat as "no link".
				return (string)Convert.ChangeType(GetValue(RecipeTileCollectorConfigSchema.FieldrecipeId), typeof(string));
			}
		}
		public Recipe recipeIdVal {
	        get {
				// A null key returns null without calling GetByKey.
				return recipeIdKeyVal == null? null : m_gameDB.RecipeTable.GetByKey(recipeIdKeyVal);
			}
	    }
		public string tileCollectorIdKeyVal {
			get {
				return (string)Convert.ChangeType(GetValue(RecipeTileCollectorConfigSchema.FieldtileCollectorId), typeof(string));
			}
		}
		public StageTileCollectorZone tileCollectorIdVal {
	        get {
				return tileCollectorIdKeyVal == null? null : m_gameDB.StageTileCollectorZoneTable.GetByKey(tileCollectorIdKeyVal);
			}
	    }
		public Priravex.BSM.TileCollectorType tileCollectorTypeVal {
			get {
				// Unlike the key fields, this is cast rather than converted, so the stored value
				// must unbox to this enum type.
				return (Priravex.BSM.TileCollectorType)GetValue(RecipeTileCollectorConfigSchema.FieldtileCollectorType);
			}
		}
		public string tileRescueIdKeyVal {
			get {
				return (string)Convert.ChangeType(GetValue(RecipeTileCollectorConfigSchema.FieldtileRescueId), typeof(string));
			}
		}
		public TileRescue tileRescueIdVal {
	        get {
				return tileRescueIdKeyVal == null? null : m_gameDB.TileRescueTable.GetByKey(tileRescueIdKeyVal);
			}
	    }
		public string winConditionIdKeyVal {
			get {
				return (string)Convert.ChangeType(GetValue(RecipeTileCollectorConfigSchema.FieldwinConditionId), typeof(string));
			}
		}
		public WinCondition winConditionIdVal {
	        get {
				return winConditionIdKeyVal == null? null : m_gameDB.WinConditionTable.GetByKey(winConditionIdKeyVal);
			}
	    }
		public string winConditionThumbnailKeyVal {
			get {
				return (string)Convert.ChangeType(GetValue(RecipeTileCollectorConfigSchema.FieldwinConditionThumbnail), typeof(string));
			}
		}
		public Thumbnail winConditionThumbnailVal {
	        get {
				return winConditionThumbnailKeyVal == null? null : m_gameDB.ThumbnailTable.GetByKey(winConditionThumbnailKeyVal);
			}
	    }
	}
}
