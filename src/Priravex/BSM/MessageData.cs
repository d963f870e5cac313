/*
 * Message contents: id, title and text, a show flag for each of accept, cancel, confirm and
 * reject, and a clearQueueOn flag for each of them.
 */
using System;
using System.Collections.Generic;
using TelleFen;

namespace Priravex.BSM
{
	[Serializable]
	public class MessageData
	{
		public string id;
		public string title;
		public string text;
		public bool showAccept;
		public bool showCancel;
		public bool showConfirm;
		public bool showReject;
		public bool clearQueueOnAccept;
		public bool clearQueueOnCancel;
		public bool clearQueueOnConfirm;
		public bool clearQueueOnReject;
	}
}
