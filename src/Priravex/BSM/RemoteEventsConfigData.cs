/*
 * Nested shapes of the remote events list. Each event carries an id, a type, its dates, a logic
 * URL, and text and image data.
 */
using System;
using System.Collections.Generic;

namespace Priravex.BSM
{
	/// <summary>
	/// The "events" part of the remote config: switches and the list of dated events.
	/// </summary>
	[Serializable]
	public class RemoteEventsConfigData
	{
		[Serializable]
		public class RemoteEventConfigTextData
		{
			public string gameName;
			public string description;
		}

		[Serializable]
		public class RemoteEventConfigImageData
		{
			public string iconUrl;
			public string bannerUrl;
			public string shortBannerUrl;
			public string activeBannerUrl;
		}

		[Serializable]
		public class RemoteEventConfigData
		{
			public string id;
			public int type;
			/// <summary>
			/// Dates are kept as the strings the config gives; this type does not parse them.
			/// </summary>
			public string startDate;
			public string endDate;
			public string logicDataUrl;
			/// <summary>
			/// Both start non-null, so reading the fields of a newly built event needs no null
			/// check.
			/// </summary>
			public RemoteEventConfigTextData textData = new RemoteEventConfigTextData();
			public RemoteEventConfigImageData imageData = new RemoteEventConfigImageData();
		}

		public bool enable;
		public int minLevel;
		public List<RemoteEventConfigData> eventList = new List<RemoteEventConfigData>();
	}
}
