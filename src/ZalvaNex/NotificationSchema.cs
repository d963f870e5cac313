/*
 * Names the Notification table, the five columns that Notification reads and the keys of its rows.
 */
namespace ZalvaNex
{
	public static class NotificationSchema
	{
		public static string TableName = "Notification";
		public static string Fieldinterval = "interval";
		public static string FieldmessageText = "messageText";
		public static string FieldrequestCode = "requestCode";
		public static string Fieldtitle = "title";
		public static string Fieldtype = "type";
		/// <summary>
		/// Row keys are listed alphabetically, not by meaning, so OneDay follows NewReward and
		/// TwoDays comes last.
		/// </summary>
		public static string KeyEventEnd = "EventEnd";
		public static string KeyEventEnding = "EventEnding";
		public static string KeyEventPrevious = "EventPrevious";
		public static string KeyEventStart = "EventStart";
		public static string KeyFiveDays = "FiveDays";
		public static string KeyForgetReward = "ForgetReward";
		public static string KeyFullLives = "FullLives";
		public static string KeyNewMission = "NewMission";
		public static string KeyNewReward = "NewReward";
		public static string KeyOneDay = "OneDay";
		public static string KeySevenDays = "SevenDays";
		public static string KeyThreeDays = "ThreeDays";
		public static string KeyTwoDays = "TwoDays";
	}
}
