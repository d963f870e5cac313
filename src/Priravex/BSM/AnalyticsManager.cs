/*
 * Fans analytics calls out to a fixed set of analytics back ends and creates two listener objects
 * in the scene. LoadControllers builds the controller list and splits it by capability into
 * install trackers and event trackers. InitControllers then initializes every controller and
 * listener. The public Track methods loop over the matching list, so any call made before loading
 * does nothing. While enabled, the manager also handles the AppsFlyer conversion callback and
 * turns that data into one attribution event for every event tracker.
 */
namespace Priravex.BSM
{
    using UnityEngine;
    using System.Collections.Generic;
    using System;
    using UnityEngine.Purchasing;

    /// <summary>
    /// Empty subclass that only fixes the singleton's type argument to AnalyticsManagerImpl.
    /// </summary>
    public class AnalyticsManager : Singleton<AnalyticsManagerImpl>
    {
    }

    public class AnalyticsManagerImpl : Common.Manager
    {
        /// <summary>
        /// Both properties return the same singleton instance; Instance forwards to the lowercase
        /// one.
        /// </summary>
        public static AnalyticsManagerImpl instance { get { return Singleton<AnalyticsManagerImpl>.instance; } }
        public static AnalyticsManagerImpl Instance { get { return instance; } }
        /// <summary>
        /// Every back end created in LoadControllers. The two lists below hold the same objects,
        /// filtered by interface.
        /// </summary>
        protected List<IAnalyticsController> controllers;

        protected List<IAnalyticsInstallsController> installControllers;
        protected List<IAnalyticsEventsController> eventsControllers;
        /// <summary>
        /// Listener components on child GameObjects of this manager, rebuilt on each
        /// LoadControllers call.
        /// </summary>
        protected List<IAnalyticsEventListener> eventListeners;

        /// <summary>
        /// Can run more than once. Each run clears the lists before refilling them and destroys the
        /// previous listener GameObjects, so a reload ends with four controllers and two listeners
        /// rather than duplicates.
        /// </summary>
        protected override void LoadControllers()
        {
            base.LoadControllers();

            if (controllers == null)
            {
                controllers = new List<IAnalyticsController>();
            }
            else
            {
                controllers.Clear();
            }

            // The order here sets the order in which every fanned-out call reaches the back ends.
            controllers.Add(new FacebookAnalyticsController());
            controllers.Add(new DeltaDNAAnalyticsController());
            controllers.Add(new AppsFlyerAnalyticsController());
            controllers.Add(new NeuronAnalyticsController());

            if (controllers != null && controllers.Count > 0)
            {
                if (installControllers == null)
                {
                    installControllers = new List<IAnalyticsInstallsController>();
                }
                else
                {
                    installControllers.Clear();
                }

                if (eventsControllers == null)
                {
                    eventsControllers = new List<IAnalyticsEventsController>();
                }
                else
                {
                    eventsControllers.Clear();
                }

                foreach (IAnalyticsController controller in controllers)
                {
                    // A controller that implements both interfaces goes into both lists. One that
                    // implements neither is only initialized and never receives Track calls.
                    if (controller is IAnalyticsInstallsController)
                    {
                        installControllers.Add((IAnalyticsInstallsController)controller);
                    }
                    if (controller is IAnalyticsEventsController)
                    {
                        eventsControllers.Add((IAnalyticsEventsController)controller);
                    }
                }
            }

            // On the first run the list is just created. Later runs take the else branch and tear
            // down the old listeners.
            if (eventListeners == null)
            {
                eventListeners = new List<IAnalyticsEventListener>();
            }
            else
            {
                foreach (IAnalyticsEventListener listener in eventListeners)
                {
                    if (listener != null)
                    {
                        // Only MonoBehaviour listeners have a GameObject to destroy; other
                        // listener types are just dropped from the list by Clear.
                        if (listener is MonoBehaviour)
                        {
                            // Destroy is deferred to the end of the frame, so the old objects
                            // still exist briefly alongside the new ones created below.
                            Destroy(((MonoBehaviour)listener).gameObject);
                        }
                    }
                }

                eventListeners.Clear();
            }

            GameObject gameEvents = new GameObject("GameEventListener");
            // Parenting under the manager ties each listener's lifetime and scene persistence to
            // this object.
            gameEvents.transform.SetParent(this.transform);
            eventListeners.Add(gameEvents.AddComponent<UnityGameAnalyticsEventListener>());
            GameObject metaGameEvents = new GameObject("MetaGameEventListener");
            metaGameEvents.transform.SetParent(this.transform);
            eventListeners.Add(metaGameEvents.AddComponent<UnityMetaGameAnalyticsEventListener>());
        }

        /// <summary>
        /// Depends on LoadControllers having filled the lists; null or empty lists are skipped.
        /// Controllers are initialized before listeners, each in list order.
        /// </summary>
        protected override void InitControllers()
        {
            base.InitControllers();

            if (controllers != null && controllers.Count > 0)
            {
                foreach (IAnalyticsController controller in controllers)
                {
                    controller.Init();
                }
            }

            if(eventListeners != null && eventListeners.Count > 0)
            {
                foreach(IAnalyticsEventListener listener in eventListeners)
                {
                    listener.Init();
                }
            }
        }

        #region DecisionBasePoint

        /// <summary>
        /// Passes the same parameters and callbacks unchanged to each event tracker. This method
        /// neither waits for a response nor returns one.
        /// </summary>
        public void EngageDecisionPoint(string engage, Dictionary<string, object> parameters = null, Func<Dictionary<string, object>, bool> OnResponseReceived = null, Action OnNotEngagedReceived = null)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.EngageDecisionPoint(engage, parameters,OnResponseReceived, OnNotEngagedReceived);
                }
            }
        }
        #endregion
        #region Applications events
        /// <summary>
        /// Subscribes while enabled and unsubscribes in OnDisable. Keeping this pair balanced stops
        /// AppsFlyerAttributionEvent from running twice per callback after the manager is
        /// re-enabled.
        /// </summary>
        protected override void OnEnable()
        {
            AppsFlyerTrackerCallbacks.OnAppFlyerReceivedConversionData += AppsFlyerAttributionEvent;
        }

        protected override void OnDisable()
        {
            AppsFlyerTrackerCallbacks.OnAppFlyerReceivedConversionData -= AppsFlyerAttributionEvent;
        }

        /// <summary>
        /// Goes only to controllers that implement IAnalyticsInstallsController, not to the event
        /// trackers.
        /// </summary>
        public void TrackInstall()
        {
            if(installControllers != null && installControllers.Count > 0)
            {
                foreach (IAnalyticsInstallsController controller in installControllers)
                {
                    controller.TrackInstall();
                }
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Like the other Track methods, this does nothing until LoadControllers has run, or when
        /// no controller tracks events.
        /// </summary>
        public void TrackUIInteraction(string action, string location, string name, string type)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackUIInteraction(action, location, name, type);
                }
            }
        }

        public void TrackFTUEInteraction(string step)
        {
            // The player's FTUE step record is updated first, even when no event tracker exists.
            // The step string itself goes only to the trackers.
            Singleton<PlayerManagerImpl>.instance.AddPlayerFtueSteps(Singleton<PlayerManagerImpl>.instance.currentPlayerId, false);

            if (eventsControllers != null && eventsControllers.Count > 0)

            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackFTUEInteraction(step);
                }
            }
        }

        /// <summary>
        /// The same dictionary instance is handed to every tracker, so a change made by one tracker
        /// is seen by the trackers after it.
        /// </summary>
        public void TrackAttributionEvent(string step, Dictionary<string, object> parameters)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackAttributionEvent(step, parameters);
                }
            }
        }

        /// <summary>
        /// Each of these game-state methods takes no arguments and forwards one call to each event
        /// tracker, in list order.
        /// </summary>
        public void TrackGameAbandoned()
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackGameAbandoned();
                }
            }
        }

        public void TrackGameLose()
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackGameLose();
                }
            }
        }

        public void TrackGameWin()
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackGameWin();
                }
            }
        }

        public void TrackGameFinish()
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackGameFinish();
                }
            }
        }

        /// <summary>
        /// Called per move, so each tracker receives one call for every move.
        /// </summary>
        public void TrackMove()
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackMove();
                }
            }
        }

        public void TrackLevelStart()
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackLevelStart();
                }
            }
        }

        /// <summary>
        /// action and option are passed through as given, with no validation here.
        /// </summary>
        public void TrackOptions(string action, string option)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach(IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackOptions(action, option);
                }
            }
        }

        /// <summary>
        /// The receipt, signature, transaction id and validation state are forwarded untouched,
        /// together with the Unity IAP Product.
        /// </summary>
        public void TrackStoreBuySuccess(ProductData productData, Product storeProduct, string receipt, string signature, string transactionId, int validationState)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackStoreBuySuccess(productData, storeProduct, receipt, signature, transactionId, validationState);
                }
            }
        }

        /// <summary>
        /// productData and type go unchanged to each tracker.
        /// </summary>
        public void TrackRewardCollected(MetaRewardResultData productData, string type)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackRewardCollected(productData, type);
                }
            }
        }

        public void TrackPowerUpUsed(string type)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackPowerUpUsed(type);
                }
            }
        }

        public void TrackNotificationOpened()
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackNotificationOpened();
                }
            }
        }

        /// <summary>
        /// socialPlatform defaults to "FACEBOOK" when the caller passes nothing.
        /// </summary>
        public void TrackSocialConnect(string socialPlatform = "FACEBOOK")
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackSocialConnect(socialPlatform);
                }
            }
        }

        /// <summary>
        /// isContinue defaults to false when omitted.
        /// </summary>
        public void TrackVideoInteraction(string videoName, string videoType, bool isContinue = false)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackVideoInteraction(videoName, videoType, isContinue);
                }
            }
        }

        /// <summary>
        /// The achievement string goes to each tracker as given; TrackAchievementSkip below follows
        /// the same pattern.
        /// </summary>
        public void TrackAchievementEnd(string achievement)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackAchievementEnd(achievement);
                }
            }
        }

        public void TrackAchievementSkip(string achievement)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackAchievementSkip(achievement);
                }
            }
        }

        public void UpdateGameState()
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                }
            }
        }

        /// <summary>
        /// Unity calls this with true when the app goes to the background, so pausing reports a
        /// game finish to every event tracker. Resuming sends nothing.
        /// </summary>
        private void OnApplicationPause(bool pauseStatus)
        {
            if (pauseStatus)
            {
                TrackGameFinish();
            }
        }

        /// <summary>
        /// rate is passed as given, with no range check here.
        /// </summary>
        public void TrackRateApp(string comment, int rate)
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackRateApp(comment, rate);
                }
            }
        }

        public void TrackInfiniteMode()
        {
            if (eventsControllers != null && eventsControllers.Count > 0)
            {
                foreach (IAnalyticsEventsController controller in eventsControllers)
                {
                    controller.TrackInfiniteMode();
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds a flat parameter dictionary from the AppsFlyer conversion data and sends it as
        /// the appsFlyerAttribution event. Every key is a distinct literal, so Add cannot throw on
        /// a duplicate. A null argument throws on the first ContainsKey.
        /// </summary>
        public void AppsFlyerAttributionEvent(Dictionary<string, string> _attributionData) {
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            //ANALYTICS ATTRIBUTES TO TRACK
            //Attribution details
            string attrStatus = "ORGANIC";
            // The status is ORGANIC unless af_status is present and differs from "Organic",
            // ignoring case. For example, "organic" stays ORGANIC, "Non-organic" gives
            // NON-ORGANIC, and a missing key gives ORGANIC.
            if (_attributionData.ContainsKey("af_status") && !_attributionData["af_status"].Equals("Organic", StringComparison.OrdinalIgnoreCase))
                attrStatus = "NON-ORGANIC";
            parameters.Add("afAttrStatus", attrStatus);

            // bool.Parse accepts only true or false, in any case and with surrounding whitespace
            // ignored. Any other value that is present throws, so the exception leaves this method
            // and no event is sent.
            bool isFacebook = _attributionData.ContainsKey("is_fb") && bool.Parse(_attributionData["is_fb"]);
            parameters.Add("afAttrIsFacebook", isFacebook);

            string source = string.Empty;
            if (_attributionData.ContainsKey("media_source"))
                source = _attributionData["media_source"];
            parameters.Add("afAttrMediaSource", source);

            string campaign = string.Empty;
            if (_attributionData.ContainsKey("campaign")) {
                campaign = _attributionData["campaign"];
            }
            parameters.Add("afAttrCampaign", campaign);
            
            // afAttrAdsetID is the only key added conditionally, so trackers must expect it to be
            // absent.
            if (_attributionData.ContainsKey("adset_id")) {
                parameters.Add("afAttrAdsetID", _attributionData["adset_id"]);
            }
            
            // For example, media_source "facebook" gives channel "facebook", while a missing, null
            // or empty media_source gives "Organic".
            string channel = source;
            if (string.IsNullOrEmpty(source)) {
                channel = "Organic";
            }
            parameters.Add("acquisitionChannel", channel);

            //Click details
            parameters.Add("afAttrClickID", string.Empty);

            //Cost details
            parameters.Add("afAttrCostCurrency", string.Empty);
            parameters.Add("afAttrCostModel", string.Empty);

            //String Replacements
            string adgroup = "adgroup";
            string adgroup_id = "adgroup_id";
            string adset = "adset";
            string message = "af_message";
            // message takes af_message only when it is present and non-empty; otherwise it keeps
            // the literal "af_message".
            if (_attributionData.ContainsKey("af_message") && !string.IsNullOrEmpty(_attributionData["af_message"]))
                message = _attributionData["af_message"];
            string campaign_id = "campaign_id";
            string agency = "agency";
            string ad_id = "ad_id";
            string site_id = "af_siteid";
            string sub1 = "af_sub1";
            string sub2 = "af_sub2";
            string sub3 = "af_sub3";
            string sub4 = "af_sub4";
            string sub5 = "af_sub5";
            // These values are the fixed strings set above; only afAttrMessage can vary with the
            // input.
            parameters.Add("afAttrAdgroupName", adgroup);
            parameters.Add("afAttrAdgroupID", adgroup_id);
            parameters.Add("afAttrAdsetName", adset);
            parameters.Add("afAttrMessage", message);
            parameters.Add("afAttrCampaignID", campaign_id);
            parameters.Add("afAttrAgency", agency);
            parameters.Add("afAttrAdID", ad_id);
            parameters.Add("afAttrSiteID", site_id);
            parameters.Add("afAttrSub1", sub1);
            parameters.Add("afAttrSub2", sub2);
            parameters.Add("afAttrSub3", sub3);
            parameters.Add("afAttrSub4", sub4);
            parameters.Add("afAttrSub5", sub5);

            // Sent through TrackAttributionEvent, so it reaches only the event trackers, and
            // nothing is sent when there are none.
            TrackAttributionEvent("appsFlyerAttribution", parameters);
        } 
    }
}
