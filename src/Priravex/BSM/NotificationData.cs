/*
 * Serializable notification settings, one per Notification row, filled by
 * NotificationDataController.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class NotificationData
	{
		public string id;
		public string title;
		public string message;
		public float interval;
		public int requestCode;
		public LocalNotificationType type;
	}
}
