/*
 * Turns Story rows of the game database into StoryData, keeping the row's step order. Every lookup
 * returns null when no database is loaded.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class StoryDataContoller : DataController<StoryData, ZalvaNex.Story> {
		public StoryDataContoller() {
		}

		public override StoryData Convert(ZalvaNex.Story dbData) {
			StoryData data = null;
			if(dbData != null) {
				data = new StoryData();
				data.id = dbData.Name;
				data.levelId = dbData.levelKeyVal;
				data.prefabPath = dbData.prefabPathVal;
				data.gamePlayStory = dbData.gamePlayStoryVal;
				data.showCharacterAfter = dbData.showCharacterAfterVal;
				// Steps are added in the order the row lists them.
				foreach(ZalvaNex.StoryStep step in dbData.stepsVal) {
					data.steps.Add(new StoryStepData { id = step.Name, text = step.textKeyVal, reactionTrigger = step.reactionTriggerVal, characterId = step.characterKeyVal });
				}
			}
			return data;
		}

		public override ZalvaNex.Story GetById(string id) {
			ZalvaNex.Story row = null;
			if(gameDB != null) {
				gameDB.StoryTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<StoryData> GetValues() {
			// Returns null, not an empty list, when no database is loaded, so callers must tell
			// the two apart.
			return gameDB != null ? GetValues(gameDB.StoryTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.StoryTable.GetRows()) : null;
		}

		/// <summary>
		/// Nothing is added to a story after conversion.
		/// </summary>
		protected override void AddExtraData(StoryData data) {
		}
	}
}
