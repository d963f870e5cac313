/*
 * Wraps one Notification row. interval, messageText, requestCode and title go through
 * Convert.ChangeType from GetValue. type is cast directly to LocalNotificationType.
 */
using System;
using GameDBLibrary;
using Priravex.BSM;

namespace ZalvaNex
{
	public class Notification : RowBase
	{
		private GameDB m_gameDB;

		public Notification(string key, GameDB gameDB) : base(key)
		{
			m_gameDB = gameDB;
		}

		public float intervalVal
		{
			get
			{
				return (float)Convert.ChangeType(GetValue(NotificationSchema.Fieldinterval), typeof(float));
			}
		}

		public string messageTextVal
		{
			get
			{
				// Convert.ChangeType returns null for a null string value. The float and int
				// accessors cannot do the same and throw InvalidCastException for null.
				return (string)Convert.ChangeType(GetValue(NotificationSchema.FieldmessageText), typeof(string));
			}
		}

		public int requestCodeVal
		{
			get
			{
				return (int)Convert.ChangeType(GetValue(NotificationSchema.FieldrequestCode), typeof(int));
			}
		}

		public string titleVal
		{
			get
			{
				return (string)Convert.ChangeType(GetValue(NotificationSchema.Fieldtitle), typeof(string));
			}
		}

				public LocalNotificationType typeVal
				{
					get
					{
						return (LocalNotificationType)GetValue(NotificationSchema.Fieldtype);
					}
				}
	}
}
