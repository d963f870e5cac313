/*
 * Initializes the AppsFlyer SDK with the DeltaDNA user ID as the customer ID, then sends a Start
 * event with no attributes. The name passed to init matches AppsFlyerTrackerCallbacks, whose
 * conversion event AnalyticsManagerImpl handles.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Priravex.BSM
{
    public class AppsFlyerAnalyticsController : IAnalyticsController
    {
        protected const string DEV_KEY = "YOUR_APPSFLYER_DEV_KEY";
        public string iosId = "YOUR_IOS_APP_ID";
        public string androidId = "YOUR_ANDROID_APP_ID";

        public void Init()
        {
            AppsFlyer.setCustomerUserID(DeltaDNA.DDNA.Instance.UserID);
            AppsFlyer.setAppsFlyerKey(DEV_KEY);
            AppsFlyer.setAppID(androidId);
            AppsFlyer.init(DEV_KEY, "AppsFlyerTrackerCallbacks");

            var attributes = new Dictionary<string, string>();
            AppsFlyer.trackRichEvent("Start", attributes);
        }
    }
}
