/*
 * Holds message rows keyed by string. The constructor hands the table name, key type and row
 * factory to TableBase, then replaces m_fields with this table's column set. The lookup methods
 * read rows from the base class's m_data and downcast them to Message. GetByKey indexes m_data
 * directly, while TryGetByKey checks for the key first and reports false instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameDBLibrary;

namespace ZalvaNex
{
	public class MessageTable : TableBase
	{
		public MessageTable(Func<string, RowBase> rowFactory)
			: base(MessageSchema.TableName, KeyType.String, null, rowFactory)
		{
			// Eight columns are booleans with a null last argument. The two text columns are
			// LString and carry "LocalizationKey" as that argument.
			Dictionary<string, FieldBase> fields = new Dictionary<string, FieldBase>
			{
				{ MessageSchema.FieldclearOnAccept, new FieldBase(MessageSchema.FieldclearOnAccept, FieldType.Bool, false, null) },
				{ MessageSchema.FieldclearOnCancel, new FieldBase(MessageSchema.FieldclearOnCancel, FieldType.Bool, false, null) },
				{ MessageSchema.FieldclearOnConfirm, new FieldBase(MessageSchema.FieldclearOnConfirm, FieldType.Bool, false, null) },
				{ MessageSchema.FieldclearOnReject, new FieldBase(MessageSchema.FieldclearOnReject, FieldType.Bool, false, null) },
				{ MessageSchema.FieldshowAccept, new FieldBase(MessageSchema.FieldshowAccept, FieldType.Bool, false, null) },
				{ MessageSchema.FieldshowCancel, new FieldBase(MessageSchema.FieldshowCancel, FieldType.Bool, false, null) },
				{ MessageSchema.FieldshowConfirm, new FieldBase(MessageSchema.FieldshowConfirm, FieldType.Bool, false, null) },
				{ MessageSchema.FieldshowReject, new FieldBase(MessageSchema.FieldshowReject, FieldType.Bool, false, null) },
				{ MessageSchema.Fieldtext, new FieldBase(MessageSchema.Fieldtext, FieldType.LString, false, "LocalizationKey") },
				{ MessageSchema.Fieldtitle, new FieldBase(MessageSchema.Fieldtitle, FieldType.LString, false, "LocalizationKey") },
			};

			// This assignment runs after the base constructor, so the column set is in place by
			// the time this constructor returns.
			m_fields = fields;
		}

		public Message GetByKey(string key)
		{
			return m_data[key] as Message;
		}

		public bool TryGetByKey(string key, out Message row)
		{
			row = null;
			if (m_data.ContainsKey(key) == true)
			{
				row = m_data[key] as Message;
				// If the key exists but its row is not a Message, the as-cast gives null and the
				// method returns false.
				return row != null;
			}
			return false;
		}

		public Dictionary<string, Message> GetRows()
		{
			// A new dictionary is built on every call. The explicit cast throws
			// InvalidCastException if a stored row is not a Message, unlike the as-cast in
			// GetByKey.
			return m_data.ToDictionary(entry => entry.Key, entry => (Message)entry.Value);
		}
	}
}
