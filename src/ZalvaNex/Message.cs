// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;
using System;

namespace ZalvaNex
{
	/// <summary>
	/// Row wrapper for one Message entry: eight bool flags are read through GetValue and converted
	/// with Convert.ChangeType on every access, and the text and title fields each come as a raw
	/// key plus a getter that resolves it through the LocalizationKey table held by the shared
	/// GameDB.
	/// </summary>
	public class Message : RowBase
	{

		/// <summary>
		/// Lets the text and title getters reach LocalizationKeyTable.
		/// </summary>
		private GameDB m_gameDB;

		public Message(string key, GameDB gameDB)
			: base(key)
		{
			m_gameDB = gameDB;
		}
										/// <summary>
										/// A null raw value makes Convert.ChangeType throw instead
										/// of yielding false, while a string such as "true"
										/// converts to true.
										/// </summary>
										public bool clearOnAcceptVal { get { return (bool)Convert.ChangeType(GetValue(MessageSchema.FieldclearOnAccept), typeof(bool)); } }
										public bool clearOnCancelVal { get { return (bool)Convert.ChangeType(GetValue(MessageSchema.FieldclearOnCancel), typeof(bool)); } }
										public bool clearOnConfirmVal { get { return (bool)Convert.ChangeType(GetValue(MessageSchema.FieldclearOnConfirm), typeof(bool)); } }
										public bool clearOnRejectVal { get { return (bool)Convert.ChangeType(GetValue(MessageSchema.FieldclearOnReject), typeof(bool)); } }
										public bool showAcceptVal { get { return (bool)Convert.ChangeType(GetValue(MessageSchema.FieldshowAccept), typeof(bool)); } }
										public bool showCancelVal { get { return (bool)Convert.ChangeType(GetValue(MessageSchema.FieldshowCancel), typeof(bool)); } }
										public bool showConfirmVal { get { return (bool)Convert.ChangeType(GetValue(MessageSchema.FieldshowConfirm), typeof(bool)); } }
										public bool showRejectVal { get { return (bool)Convert.ChangeType(GetValue(MessageSchema.FieldshowReject), typeof(bool)); } }
		public string textKeyVal { get { return Convert.ChangeType(GetValue(MessageSchema.Fieldtext), typeof(string)) as string; } }
		/// <summary>
		/// Looked up anew on each access; a null key short-circuits to null, but a non-null key
		/// missing from LocalizationKeyTable reaches GetByKey's unchecked indexer.
		/// </summary>
		public LocalizationKey textVal { get { return textKeyVal == null ? null : m_gameDB.LocalizationKeyTable.GetByKey(textKeyVal); } }
		public string titleKeyVal { get { return Convert.ChangeType(GetValue(MessageSchema.Fieldtitle), typeof(string)) as string; } }
		public LocalizationKey titleVal { get { return titleKeyVal == null ? null : m_gameDB.LocalizationKeyTable.GetByKey(titleKeyVal); } }
    }
 }
