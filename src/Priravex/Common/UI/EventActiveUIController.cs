/*
 * Builds and updates the card of a timed event: reward items from the event's product pack,
 * localized title, icon, banner, and one of three visual states (active, previous or completed).
 * SetData must supply the event before Init, which clears old reward items, picks Active or
 * Previous from the start and end dates, and calls SetState. After that, static timer ticks from
 * PlayerEventsChecker, filtered by event id, move the card between Active and Previous, rebuilding
 * it on each change and passing the span in seconds to the matching timer view. Play raises a
 * static event carrying the event data.
 */
using Priravex.BSM;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class EventActiveUIController : UIController
    {
        /// <summary>
        /// Reward pack SetState uses when the event has no rewardId.
        /// </summary>
        public const string DEFAULT_REWARD_PACK = "pr_event_default";

        public TextMeshProUGUI tittleText;

        public Image banner;

        public Image icon;

        public EventRewardUIController rewardProduct;

        public TimerUIController activeTime;

        public TimerUIController previousTime;

        public GameObject indicator;

        public Transform rewardContent;

        public GameObject lockContent;

        public GameObject completedContent;

        public GameObject eventTitleObject;

        public GameObject eventButton;

        public GameObject eventInfo;

        protected GameEventData _eventData;

        /// <summary>
        /// Starts as Previous, so Init keeps Previous when RemoteEventManagerImpl reports no active
        /// event for this id; SetState may then override it with Completed.
        /// </summary>
        protected EventState currentState = EventState.Previous;

        private bool startCounting;

        private float refreshTimer = 1f;

        private float currentRefreshTimer;

        /// <summary>
        /// Static, so subscribers hear Play from every card; the argument tells them which event
        /// was chosen.
        /// </summary>
        public static event Action<GameEventData> OnEventPlay;

        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);
            activeTime.Init(true);
            previousTime.Init(true);
            // SetState adds reward items on each call, so earlier ones are removed first to avoid
            // duplicates when Init runs again.
            CleanChestContent();
            if (Singleton<RemoteEventManagerImpl>.instance.GetActiveEvent(_eventData.id) != null)
            {
                DateTime utcNow = DateTime.UtcNow;
                DateTime t = Convert.ToDateTime(_eventData.startDate);
                DateTime t2 = Convert.ToDateTime(_eventData.endDate);
                // Both bounds are strict, so at the exact start or end moment the card counts as
                // Previous.
                if (utcNow > t && utcNow < t2)
                {
                    currentState = EventState.Active;
                }
                else
                {
                    currentState = EventState.Previous;
                }
            }
            // Runs even when the event is not active, so rewards and art are still filled in.
            SetState();
        }

        protected override void BindEvents()
        {
            base.BindEvents();
            // These events are static, so each subscription must be removed in UnBindEvents, or
            // the static event keeps referencing and calling this controller.
            PlayerEventsChecker.OnPlayerActiveEventTimerChange += PlayerActiveEventTimerChange;
            PlayerEventsChecker.OnPlayerPreviousEventTimerChange += PlayerPreviousEventTimerChange;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            PlayerEventsChecker.OnPlayerActiveEventTimerChange -= PlayerActiveEventTimerChange;
            PlayerEventsChecker.OnPlayerPreviousEventTimerChange -= PlayerPreviousEventTimerChange;
        }

        public void SetData(GameEventData data)
        {
            _eventData = data;
        }

        /// <summary>
        /// Rewards, title and art are filled whenever event data is set, while the state objects
        /// change only if the player has a record for this event.
        /// </summary>
        protected void SetState()
        {
            if (_eventData != null)
            {
                // An event whose rewardId is null or empty falls back to the default pack; a pack
                // with no content adds no items.
                ProductData productData = Singleton<DataManagerImpl>.instance.GetProductData((!string.IsNullOrEmpty(_eventData.rewardId)) ? _eventData.rewardId : "pr_event_default");
                if (productData != null && productData.productContent != null && productData.productContent.Count > 0)
                {
                    foreach (ProductContentData item in productData.productContent)
                    {
                        ProductData productData2 = Singleton<DataManagerImpl>.instance.GetProductData(item.productId);
                        // Each content item clones the rewardProduct template under rewardContent,
                        // enabled, with the item's amount and its own product's thumbnail, data
                        // and name.
                        EventRewardUIController obj = UnityEngine.Object.Instantiate(rewardProduct, rewardContent, true);
                        obj.gameObject.SetActive(true);
                        obj.SetData(item.amount.ToString(), productData2.eventThumbnail, productData2, productData2.gameName);
                        // Parenting with world position kept alters the local scale, so it is
                        // reset to 1 to take its scale from rewardContent.
                        obj.transform.localScale = new Vector3(1f, 1f, 1f);
                        obj.Init(true);
                    }
                }
                if (tittleText != null)
                {
                    tittleText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey(_eventData.textData.gameName);
                }
                if (icon != null)
                {
                    Sprite eventIcon = _eventData.eventIcon;
                    if (eventIcon != null)
                    {
                        icon.overrideSprite = eventIcon;
                    }
                }
                if (banner != null)
                {
                    Sprite shortBanner = _eventData.shortBanner;
                    if (shortBanner != null)
                    {
                        banner.overrideSprite = shortBanner;
                    }
                }
                PlayerEventData currentPlayerEvent = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEvent(_eventData.id);
                if (currentPlayerEvent != null)
                {
                    // A completed record overrides the timing state, so a completed event shows
                    // Completed even while its dates are running.
                    if (currentPlayerEvent.completed)
                    {
                        currentState = EventState.Completed;
                    }
                    switch (currentState)
                    {
                        // Completed leaves lockContent and eventTitleObject as they were.
                        case EventState.Completed:
                            if (indicator != null)
                            {
                                indicator.SetActive(false);
                            }
                            if (completedContent != null)
                            {
                                completedContent.SetActive(true);
                            }
                            if (eventButton != null)
                            {
                                eventButton.SetActive(false);
                            }
                            if (eventInfo != null)
                            {
                                eventInfo.SetActive(false);
                            }
                            break;
                        // Active leaves eventButton as it was.
                        case EventState.Active:
                            if (indicator != null)
                            {
                                // The indicator shows while the PlayerPrefs int stored under the
                                // event id plus "_Show" is 0, which is also the value returned
                                // when the key is missing.
                                indicator.SetActive(PlayerPrefs.GetInt(_eventData.id + "_Show", 0) == 0);
                            }
                            if (eventTitleObject != null)
                            {
                                eventTitleObject.SetActive(true);
                            }
                            if (lockContent != null)
                            {
                                lockContent.SetActive(false);
                            }
                            if (completedContent != null)
                            {
                                completedContent.SetActive(false);
                            }
                            if (eventInfo != null)
                            {
                                eventInfo.SetActive(true);
                            }
                            break;
                        // Previous also leaves eventButton as it was.
                        case EventState.Previous:
                            if (indicator != null)
                            {
                                indicator.SetActive(false);
                            }
                            if (lockContent != null)
                            {
                                lockContent.SetActive(true);
                            }
                            if (eventTitleObject != null)
                            {
                                eventTitleObject.SetActive(false);
                            }
                            if (completedContent != null)
                            {
                                completedContent.SetActive(false);
                            }
                            if (eventInfo != null)
                            {
                                eventInfo.SetActive(false);
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the first child of rewardContent and destroys every later one; with 4 children the
        /// loop runs three times, each time on index 1.
        /// </summary>
        protected void CleanChestContent()
        {
            if (rewardContent != null && rewardContent.childCount > 1)
            {
                for (int num = rewardContent.childCount; num > 1; num--)
                {
                    // DestroyImmediate detaches the child at once, so the next GetChild(1) finds
                    // the next one; a deferred Destroy would hand back the same child on every
                    // pass.
                    UnityEngine.Object.DestroyImmediate(rewardContent.GetChild(1).gameObject);
                }
            }
        }

        /// <summary>
        /// Calls Refresh once after the given delay.
        /// </summary>
        protected IEnumerator RefreshCoroutine(float refreshRateInSeconds)
        {
            yield return new WaitForSeconds(refreshRateInSeconds);
            Refresh();
        }

        public void Play()
        {
            // Does nothing when no one has subscribed.
            if (EventActiveUIController.OnEventPlay != null)
            {
                EventActiveUIController.OnEventPlay(_eventData);
            }
        }

        /// <summary>
        /// A timer tick for this event means it is running. If the card was in another state,
        /// SetState rebuilds the view; the old rewards are cleaned first, as in Init.
        /// </summary>
        private void SetActiveTimer(TimeSpan tineSpan)
        {
            double totalSeconds = tineSpan.TotalSeconds;
            if (currentState != EventState.Active)
            {
                currentState = EventState.Active;
                CleanChestContent();
                SetState();
            }
            if (activeTime != null)
            {
                // The timer gets the span in seconds, so 2 hours arrive as 7200.
                activeTime.SetData(totalSeconds);
                activeTime.Refresh();
            }
        }

        /// <summary>
        /// Mirror of SetActiveTimer for the Previous state: the first tick in any other state
        /// clears and rebuilds the card, and every tick gives previousTime the span in seconds,
        /// e.g. 90 for 1 min 30 s.
        /// </summary>
        private void SetPreviousTimer(TimeSpan timeSpan)
        {
            double totalSeconds = timeSpan.TotalSeconds;
            if (currentState != EventState.Previous)
            {
                currentState = EventState.Previous;
                CleanChestContent();
                SetState();
            }
            if (previousTime != null)
            {
                previousTime.SetData(totalSeconds);
                previousTime.Refresh();
            }
        }

        private void PlayerActiveEventTimerChange(PlayerData playerData, string eventId, TimeSpan timeSpan)
        {
            // Ticks with a null or empty id, or with another event's id, are ignored; _eventData
            // must already be set when ticks arrive.
            if (!string.IsNullOrEmpty(eventId) && eventId.Equals(_eventData.id))
            {
                SetActiveTimer(timeSpan);
            }
        }

        private void PlayerPreviousEventTimerChange(PlayerData playerData, string eventId, TimeSpan timeSpan)
        {
            if (!string.IsNullOrEmpty(eventId) && eventId.Equals(_eventData.id))
            {
                SetPreviousTimer(timeSpan);
            }
        }
    }
}
