// This file is auto-generated.
// Changes to this file may cause incorrect behavior and will be lost when the code is regenerated.

using GameDBLibrary;

namespace ZalvaNex
{
	/// <summary>
	/// Names of the Message table, its fields and its dialog keys.
	/// </summary>
	public static class MessageSchema
	{
		public static string TableName = "Message";
		/// <summary>
		/// Each clearOn field pairs with a show field for the same button.
		/// </summary>
		public static string FieldclearOnAccept = "clearOnAccept";
		public static string FieldclearOnCancel = "clearOnCancel";
		public static string FieldclearOnConfirm = "clearOnConfirm";
		public static string FieldclearOnReject = "clearOnReject";
		public static string FieldshowAccept = "showAccept";
		public static string FieldshowCancel = "showCancel";
		public static string FieldshowConfirm = "showConfirm";
		public static string FieldshowReject = "showReject";
		public static string Fieldtext = "text";
		public static string Fieldtitle = "title";

		/// <summary>
		/// These keys must match the row keys in the Message data.
		/// </summary>
		public static string KeyMessageDefault = "MessageDefault";
		public static string KeyQuitEvent = "QuitEvent";
		public static string KeyQuitGame = "QuitGame";
		public static string KeyQuitLevel = "QuitLevel";
		public static string KeyRestartLevel = "RestartLevel";	}
}
