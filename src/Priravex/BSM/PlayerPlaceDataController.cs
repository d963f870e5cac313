/*
 * Converts PlayerPlace rows into PlayerPlaceData, expanding the row's recipe ids into
 * PlayerRecipeData entries whose state comes from the PlayerRecipes table. ToContentState turns a
 * stored RecipeState into a ContentState by enum name and serves both places and their recipes.
 * The lookups by player filter the fully converted list.
 */
using System.Collections.Generic;
using System.Linq;
using TelleFen;

namespace Priravex.BSM {
	public class PlayerPlaceDataController : DataController<PlayerPlaceData, ZalvaNex.PlayerPlace> {
		public PlayerPlaceDataController() {
		}

		public override PlayerPlaceData Convert(ZalvaNex.PlayerPlace dbData) {
			PlayerPlaceData data = null;
			if(dbData != null) {
				data = new PlayerPlaceData();
				data.id = dbData.placeIdKeyVal;
				data.playerId = dbData.playerIdKeyVal;
				data.state = ToContentState(dbData.stateVal);
				// A recipe takes the state of the player's PlayerRecipes row for it, else Locked.
				foreach(string recipeId in dbData.recipesKeyVal) {
					// For each recipe id this scans every PlayerRecipes row, so a place with 5
					// recipes over 1000 rows makes 5000 comparisons. The first matching row wins.
					ZalvaNex.PlayerRecipes recipeRow = gameDB.PlayerRecipesTable.GetRows().Values.FirstOrDefault(r => r.playerIdKeyVal == data.playerId && r.recipeIdKeyVal == recipeId);
					data.recipes.Add(new PlayerRecipeData { id = recipeId, playerId = data.playerId, state = recipeRow != null ? ToContentState(recipeRow.stateVal) : ContentState.Locked });
				}
			}
			return data;
		}

		public override ZalvaNex.PlayerPlace GetById(string id) {
			ZalvaNex.PlayerPlace row = null;
			if(gameDB != null) {
				gameDB.PlayerPlaceTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<PlayerPlaceData> GetValues() {
			return gameDB != null ? GetValues(gameDB.PlayerPlaceTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.PlayerPlaceTable.GetRows()) : null;
		}

		protected override void AddExtraData(PlayerPlaceData data) {
		}

		/// <summary>
		/// A player with no places gives an empty list; null comes back only without a database.
		/// </summary>
		public List<PlayerPlaceData> GetPlayerPlaces(string playerId) {
			List<PlayerPlaceData> values = GetValues();
			return values != null ? values.FindAll(p => p.playerId == playerId) : null;
		}

		/// <summary>
		/// Null when the player lacks the place.
		/// </summary>
		public PlayerPlaceData GetPlayerPlaceData(string playerId, string placeId) {
			List<PlayerPlaceData> values = GetPlayerPlaces(playerId);
			return values != null ? values.Find(p => p.id == placeId) : null;
		}

		/// <summary>
		/// The DB keeps a place state as a RecipeState; states of the same name carry over, the rest are Locked.
		/// </summary>
		public static ContentState ToContentState(Priravex.BSM.UI.RecipeState state) {
			ContentState contentState;
			// Because the value goes through ToString and then TryParse, the numeric values of the
			// two enums do not matter; only their names must line up.
			return System.Enum.TryParse(state.ToString(), out contentState) ? contentState : ContentState.Locked;
		}
	}
}
