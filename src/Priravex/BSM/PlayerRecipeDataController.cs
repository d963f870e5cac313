/*
 * Collapses PlayerRecipes rows, each pairing a player with one recipe, into one PlayerRecipesData
 * per player. GetIds lists each player once and GetById takes the first row of that player.
 * Convert then regathers all of the player's rows, so the row chosen does not change the result.
 */
using System.Collections.Generic;
using System.Linq;
using TelleFen;

namespace Priravex.BSM {
	/// <summary>
	/// One record per player, gathered from every PlayerRecipes row of that player; the id is the player id.
	/// </summary>
	public class PlayerRecipeDataController : DataController<PlayerRecipesData, ZalvaNex.PlayerRecipes> {
		public PlayerRecipeDataController() {
		}

		public override PlayerRecipesData Convert(ZalvaNex.PlayerRecipes dbData) {
			PlayerRecipesData data = null;
			if(dbData != null && gameDB != null) {
				data = new PlayerRecipesData();
				// Only the player id of dbData is used. With rows (p1,r1), (p1,r2) and (p2,r1),
				// either p1 row yields recipes [r1, r2].
				List<ZalvaNex.PlayerRecipes> rows = GetPlayerRows(dbData.playerIdKeyVal);
				foreach(ZalvaNex.PlayerRecipes row in rows) {
					data.recipes.Add(row.recipeIdKeyVal);
				}
			}
			return data;
		}

		public override ZalvaNex.PlayerRecipes GetById(string id) {
			return gameDB != null ? GetPlayerRows(id).FirstOrDefault() : null;
		}

		public override List<PlayerRecipesData> GetValues() {
			return gameDB != null ? GetIds().ConvertAll(GetData) : null;
		}

		public override List<string> GetIds() {
			// Distinct keeps first-seen order, so the example above gives [p1, p2].
			return gameDB != null ? gameDB.PlayerRecipesTable.GetRows().Values.Select(r => r.playerIdKeyVal).Distinct().ToList() : null;
		}

		protected override void AddExtraData(PlayerRecipesData data) {
		}

		protected List<ZalvaNex.PlayerRecipes> GetPlayerRows(string playerId) {
			return gameDB.PlayerRecipesTable.GetRows().Values.Where(r => r.playerIdKeyVal == playerId).ToList();
		}
	}
}
