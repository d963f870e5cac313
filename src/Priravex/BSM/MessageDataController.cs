/*
 * Maps rows of the Message table in the loaded game database into MessageData. GetById finds a row
 * by key. Convert copies the row's name as the id, its title and text keys, the four button flags
 * and the four clear-queue flags. GetValues and GetIds pass every row to the base class helpers.
 * With no database loaded, these lookups return null rather than an empty result, and a null row
 * converts to null.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class MessageDataController : DataController<MessageData, ZalvaNex.Message> {
		public MessageDataController() {
		}

		public override MessageData Convert(ZalvaNex.Message dbData) {
			MessageData data = null;
			if(dbData != null) {
				data = new MessageData();
				data.id = dbData.Name;
				data.title = dbData.titleKeyVal;
				data.text = dbData.textKeyVal;
				data.showAccept = dbData.showAcceptVal;
				data.showCancel = dbData.showCancelVal;
				data.showConfirm = dbData.showConfirmVal;
				data.showReject = dbData.showRejectVal;
				data.clearQueueOnAccept = dbData.clearOnAcceptVal;
				data.clearQueueOnCancel = dbData.clearOnCancelVal;
				data.clearQueueOnConfirm = dbData.clearOnConfirmVal;
				data.clearQueueOnReject = dbData.clearOnRejectVal;
			}
			return data;
		}

		public override ZalvaNex.Message GetById(string id) {
			ZalvaNex.Message row = null;
			if(gameDB != null) {
				gameDB.MessageTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<MessageData> GetValues() {
			return gameDB != null ? GetValues(gameDB.MessageTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.MessageTable.GetRows()) : null;
		}

		protected override void AddExtraData(MessageData data) {
		}
	}
}
