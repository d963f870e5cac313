using Priravex.Common;

namespace Priravex.BSM
{
	/// <summary>
	/// Confirmation messages (quit game, quit level ...) from the Message rows.
	/// </summary>
	public class MessageManagerImpl : Manager
	{
		public static MessageManagerImpl instance { get { return Singleton<MessageManagerImpl>.instance; } }

		public MessageData GetMessageData(string id)
		{
			return Singleton<DataManagerImpl>.instance.GetMessageData(id);
		}
	}
}
