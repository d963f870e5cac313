// Stand-in for the AppsFlyer attribution SDK: keeps the tracked events for the game to read back, sends nothing; no conversion data ever arrives.
using System;
using System.Collections.Generic;

public static class AppsFlyer
{
	public static readonly List<KeyValuePair<string, Dictionary<string, string>>> TrackedEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();
	public static string CustomerUserID { get; private set; }

	public static void setCustomerUserID(string id) { CustomerUserID = id; }
	public static void setAppsFlyerKey(string key) { }
	public static void setAppID(string appId) { }
	public static void init(string devKey, string callbackObject) { }
	public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues)
	{
		TrackedEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, eventValues));
	}
}

public static class AppsFlyerTrackerCallbacks
{
	public static event Action<Dictionary<string, string>> OnAppFlyerReceivedConversionData;
}
