/*
 * Maps VideoRewardConfig rows of logicDB, not gameDB, into VideoRewardConfigData, copying each
 * enable flag and its requisites under the row's Name as id. Every lookup returns null while
 * logicDB is null, and Convert returns null for a null row.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class VideoRewardConfigDataController : DataController<VideoRewardConfigData, ZalvaNexLogic.VideoRewardConfig> {
		public VideoRewardConfigDataController() {
		}

		public override VideoRewardConfigData Convert(ZalvaNexLogic.VideoRewardConfig dbData) {
			VideoRewardConfigData data = null;
			if(dbData != null) {
				data = new VideoRewardConfigData();
				data.id = dbData.Name;
				data.enableVideoAddStars = dbData.enableVideoAddStarsVal;
				data.enableVideoAddStarsRequisites = dbData.enableVideoAddStarsRequisitesVal;
				data.enableVideoContinue = dbData.enableVideoContinueVal;
				data.enableVideoContinueRequisites = dbData.enableVideoContinueRequisitesVal;
				data.enableVideoDoubleReward = dbData.enableVideoDoubleRewardVal;
				data.enableVideoDoubleRewardRequisites = dbData.enableVideoDoubleRewardRequisitesVal;
				data.enableVideoFillLives = dbData.enableVideoFillLivesVal;
				data.enableVideoFillLivesRequisites = dbData.enableVideoFillLivesRequisitesVal;
				data.enableVideoRetry = dbData.enableVideoRetryVal;
				// Retry and start-level entries carry only the enable flag; no requisites value is
				// copied for them.
				data.enableVideoStartLevel = dbData.enableVideoStartLevelVal;
			}
			return data;
		}

		public override ZalvaNexLogic.VideoRewardConfig GetById(string id) {
			ZalvaNexLogic.VideoRewardConfig row = null;
			// Without logicDB the lookup is skipped and null is returned; otherwise the result is
			// whatever TryGetByKey leaves in row.
			if(logicDB != null) {
				logicDB.VideoRewardConfigTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<VideoRewardConfigData> GetValues() {
			return logicDB != null ? GetValues(logicDB.VideoRewardConfigTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return logicDB != null ? GetDBIds(logicDB.VideoRewardConfigTable.GetRows()) : null;
		}

		/// <summary>
		/// Config entries get nothing beyond what Convert sets.
		/// </summary>
		protected override void AddExtraData(VideoRewardConfigData data) {
		}
	}
}
