/*
 * Declares the game's analytics event surface. TrackEvent takes a name and a string-keyed
 * parameter dictionary. Typed calls cover UI, tutorial, game outcome, store purchase, reward,
 * video and achievement events.
 */
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;

namespace Priravex.BSM
{
    public interface IAnalyticsEventsController
    {       
        void TrackEvent(string eventName, Dictionary<string, object> parameters);
        void TrackUIInteraction(string action, string location, string name, string type);
        void TrackFTUEInteraction(string action);
        void TrackAttributionEvent(string eventName, Dictionary<string, object> parameters);
        void TrackRateApp(string commnet, int rate);
        void TrackNotificationOpened();
        void UpdateGameState();
        void TrackGameFinish();
        void TrackGameWin();
        void TrackGameLose();
        void TrackGameAbandoned();
        void TrackMove();
        void TrackSocialConnect(string socialPlatform);
        void TrackLevelStart();
        void TrackPowerUpUsed(string powerUpId);
        void TrackOptions(string action, string option);
        /// <summary>
        /// Takes both the game's ProductData and the Unity IAP Product, along with the receipt,
        /// signature, transaction id and an int validation state.
        /// </summary>
        void TrackStoreBuySuccess(ProductData productData, Product storeProduct, string receipt, string signature, string transactionId, int validationState);
        void TrackRewardCollected(MetaRewardResultData productData, string type);        
        void TrackVideoInteraction(string videoName, string type, bool isContinue);
        void TrackAchievementEnd(string achivement);
        void TrackAchievementSkip(string achivement);
        void TrackInfiniteMode();
        /// <summary>
        /// The parameters and both callbacks are optional and default to null. OnResponseReceived
        /// takes the response dictionary and returns a bool, while OnNotEngagedReceived takes
        /// nothing.
        /// </summary>
        void EngageDecisionPoint(string engage, Dictionary<string, object> parameters = null, Func<Dictionary<string, object>, bool> OnResponseReceived = null, Action OnNotEngagedReceived = null);
        
    }
}
