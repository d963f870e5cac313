/*
 * Maps rows of the Notification table into NotificationData. GetById finds a row by key, and
 * Convert copies the row's name as the id plus its title, message, interval, request code and
 * type. GetValues and GetIds pass every row to the base helpers. With no database loaded, the
 * three lookups return null; a null row converts to null.
 */
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM {
	public class NotificationDataController : DataController<NotificationData, ZalvaNex.Notification> {
		public NotificationDataController() {
		}

		public override NotificationData Convert(ZalvaNex.Notification dbData) {
			NotificationData data = null;
			if(dbData != null) {
				data = new NotificationData();
				data.id = dbData.Name;
				data.title = dbData.titleVal;
				data.message = dbData.messageTextVal;
				data.interval = dbData.intervalVal;
				data.requestCode = dbData.requestCodeVal;
				data.type = dbData.typeVal;
			}
			return data;
		}

		public override ZalvaNex.Notification GetById(string id) {
			ZalvaNex.Notification row = null;
			if(gameDB != null) {
				gameDB.NotificationTable.TryGetByKey(id, out row);
			}
			return row;
		}

		public override List<NotificationData> GetValues() {
			return gameDB != null ? GetValues(gameDB.NotificationTable.GetRows()) : null;
		}

		public override List<string> GetIds() {
			return gameDB != null ? GetDBIds(gameDB.NotificationTable.GetRows()) : null;
		}

		protected override void AddExtraData(NotificationData data) {
		}
	}
}
