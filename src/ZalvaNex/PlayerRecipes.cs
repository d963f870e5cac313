/*
 * Declares the PlayerRecipes table and typed reads of its rows, linking a player, a recipe and a
 * map by reference and recording a state. The state field is registered as FieldType.Enum, with
 * the RecipeState enum type passed in the slot where reference fields pass a table name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;
using GameDBHelpers;

namespace ZalvaNex
{
	public static class PlayerRecipesSchema
	{
		public static string TableName = "PlayerRecipes";
		public static string FieldplayerId = "playerId";
		public static string FieldrecipeId = "recipeId";
		public static string FieldmapId = "mapId";
		public static string Fieldstate = "state";
	}

	public class PlayerRecipesTable : TableBase
	{
		public PlayerRecipesTable(Func<string, RowBase> rowFactory) : base(PlayerRecipesSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			m_fields = new Dictionary<string, FieldBase>
			{
				{ PlayerRecipesSchema.FieldplayerId, new FieldBase(PlayerRecipesSchema.FieldplayerId, FieldType.Reference, false, "Player") },
				{ PlayerRecipesSchema.FieldrecipeId, new FieldBase(PlayerRecipesSchema.FieldrecipeId, FieldType.Reference, false, "Recipe") },
				{ PlayerRecipesSchema.FieldmapId, new FieldBase(PlayerRecipesSchema.FieldmapId, FieldType.Reference, false, "Map") },
				{ PlayerRecipesSchema.Fieldstate, new FieldBase(PlayerRecipesSchema.Fieldstate, FieldType.Enum, false, typeof(Priravex.BSM.UI.RecipeState)) },
			};
		}

		/// <summary>
		/// Makes a fresh dictionary on each call; the hard cast throws InvalidCastException if any
		/// stored row is not a PlayerRecipes.
		/// </summary>
		public Dictionary<string, PlayerRecipes> GetRows()
		{
			return m_data.ToDictionary(entry => entry.Key, entry => (PlayerRecipes)entry.Value);
		}
	}

	public class PlayerRecipes : RowBase
	{
		public PlayerRecipes(string key, GameDB gameDB) : base(key)
		{
		}

		public string playerIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerRecipesSchema.FieldplayerId), typeof(string)); } }
		public string recipeIdKeyVal { get { return (string)Convert.ChangeType(GetValue(PlayerRecipesSchema.FieldrecipeId), typeof(string)); } }
		/// <summary>
		/// Unboxes the stored value straight to RecipeState with no conversion, so it must already
		/// be a boxed RecipeState or a boxed value of its underlying integral type; null throws
		/// NullReferenceException.
		/// </summary>
		public Priravex.BSM.UI.RecipeState stateVal { get { return (Priravex.BSM.UI.RecipeState)GetValue(PlayerRecipesSchema.Fieldstate); } }
	}
}
