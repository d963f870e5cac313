using GameDBLibrary;
using Priravex.BSM;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalvaNex
{
	public class NotificationTable : TableBase
	{
		/// <summary>
		/// Internal key type with no parent table name, unlike PlaceMetaTable which keys off Place.
		/// </summary>
		public NotificationTable (Func<string, RowBase> rowFactory) : base (NotificationSchema.TableName, KeyType.Internal, null, rowFactory)
		{
			// The type column is an Option backed by the LocalNotificationType enum.
			m_fields = new Dictionary<string, FieldBase> () {
				{ NotificationSchema.Fieldinterval, new FieldBase (NotificationSchema.Fieldinterval, FieldType.FloatNumber, false, null) },
				{ NotificationSchema.FieldmessageText, new FieldBase (NotificationSchema.FieldmessageText, FieldType.Text, false, null) },
				{ NotificationSchema.FieldrequestCode, new FieldBase (NotificationSchema.FieldrequestCode, FieldType.Integer, false, null) },
				{ NotificationSchema.Fieldtitle, new FieldBase (NotificationSchema.Fieldtitle, FieldType.Text, false, null) },
				{ NotificationSchema.Fieldtype, new FieldBase (NotificationSchema.Fieldtype, FieldType.Option, false, typeof(LocalNotificationType)) },
			};
		}

		/// Get a Notification from the table by its key
		public Notification GetByKey (string key)
		{	
			// Throws if the key is absent; yields null if the row stored under it is not a
			// Notification. Use TryGetByKey when the key may be missing.
			return m_data [key] as Notification;
		}

		/// Try getting a Notification from the table by its key. Returns false if there is no row with the given key
		public bool TryGetByKey (string key, out Notification row)
		{
			row = null;
			if (m_data.ContainsKey (key)) {
				row = m_data [key] as Notification;
				// A present key whose row is of another type still reports false, so true always
				// means a non-null row.
				return row != null;
			}
			return false;
		}

		/// Get all the Notification rows in this table
		public Dictionary<string, Notification> GetRows ()
		{	
			// Builds a new dictionary on every call; rows of another type appear with a null value
			// rather than being dropped.
			return m_data.ToDictionary (entry => entry.Key, entry => entry.Value as Notification);
		}
	}
}
