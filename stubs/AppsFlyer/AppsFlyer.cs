// Stand-in for the AppsFlyer attribution SDK: sends nothing; no conversion data ever arrives.
using System;
using System.Collections.Generic;

public static class AppsFlyer
{
	public static void setCustomerUserID(string id) { }
	public static void setAppsFlyerKey(string key) { }
	public static void setAppID(string appId) { }
	public static void init(string devKey, string callbackObject) { }
	public static void trackRichEvent(string eventName, Dictionary<string, string> eventValues) { }
}

public static class AppsFlyerTrackerCallbacks
{
	public static event Action<Dictionary<string, string>> OnAppFlyerReceivedConversionData;
}
