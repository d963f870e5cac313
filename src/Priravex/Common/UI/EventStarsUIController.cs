/*
 * Shows the card of the three-stars event in one of three states (active, previous or completed)
 * and passes the event's timer ticks to two timer views. SetData must supply the player's event
 * data before Init, which initialises both timers and calls SetState. SetState decides the state
 * anew on each call from the completion flags, the Facebook login and the start and end stamps,
 * then toggles the matching objects. The static three-stars ticks from PlayerEventsChecker carry
 * no event id, so every tick reaches this card; Play raises a static event with the event data.
 */
using Priravex.BSM;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class EventStarsUIController : UIController
    {
        public const string DEFAULT_REWARD_PACK = "pr_event_default";

        public TimerUIController activeTime;

        public TimerUIController previousTime;

        public GameObject indicator;

        public GameObject lockContent;

        public GameObject completedContent;

        public GameObject eventTitleObject;

        public GameObject eventButton;

        public GameObject eventInfo;

        public GameObject eventCompletedText;

        protected PlayerThreeStarsEventData _eventData;

        protected EventState currentState = EventState.Previous;

        private bool startCounting;

        private float refreshTimer = 1f;

        private float currentRefreshTimer;

        /// <summary>
        /// Completed can be chosen only while this flag is true; otherwise the dates decide, even
        /// for a finished event.
        /// </summary>
        private bool _mustShowCompleteState;

        /// <summary>
        /// Static, so subscribers hear Play from any card; the argument carries the event data.
        /// </summary>
        public static event Action<PlayerThreeStarsEventData> OnStartEventPlay;

        public override void Init(bool forceInit = false)
        {
            base.Init(forceInit);
            activeTime.Init(true);
            previousTime.Init(true);
            SetState();
        }

        protected override void BindEvents()
        {
            base.BindEvents();
            PlayerEventsChecker.OnPlayerThreeStarsEventTimerChange += PlayerActiveEventTimerChange;
            PlayerEventsChecker.OnPlayerThreeStarsEventPreviousTimerChange += PlayerPreviousEventTimerChange;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            PlayerEventsChecker.OnPlayerThreeStarsEventTimerChange -= PlayerActiveEventTimerChange;
            PlayerEventsChecker.OnPlayerThreeStarsEventPreviousTimerChange -= PlayerPreviousEventTimerChange;
        }

        public void SetData(PlayerThreeStarsEventData data)
        {
            _eventData = data;
        }

        protected void SetState()
        {
            if (_eventData != null)
            {
                // When logged in to Facebook, the event counts as done only when both the friends
                // part and the stars part are done; when logged out, the stars part alone is
                // enough.
                bool flag = (!Singleton<FacebookManager>.instance.IsLoggedIn) ? _eventData.starsCompleted : (_eventData.friendsCompleted && _eventData.starsCompleted);
                if (flag && _mustShowCompleteState)
                {
                    currentState = EventState.Completed;
                }
                else
                {
                    DateTime utcNow = DateTime.UtcNow;
                    // The stamps are taken as DateTime tick counts, not Unix seconds, and compared
                    // with UtcNow using strict bounds, so the exact start or end moment counts as
                    // Previous.
                    DateTime dateTime = new DateTime(_eventData.startTimeStamp);
                    DateTime dateTime2 = new DateTime(_eventData.endTimeStamp);
                    if (utcNow > dateTime && utcNow < dateTime2)
                    {
                        currentState = EventState.Active;
                    }
                    else
                    {
                        currentState = EventState.Previous;
                    }
                }
                switch (currentState)
                {
                    // Completed leaves lockContent and eventTitleObject untouched.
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
                        if (eventCompletedText != null)
                        {
                            eventCompletedText.SetActive(true);
                        }
                        if (eventInfo != null)
                        {
                            eventInfo.SetActive(false);
                        }
                        break;
                    // The indicator shows only when both the friends and stars parts are done;
                    // completedContent, eventButton, eventInfo and eventCompletedText keep their
                    // earlier state.
                    case EventState.Active:
                        if (indicator != null)
                        {
                            indicator.SetActive(_eventData.friendsCompleted && _eventData.starsCompleted);
                        }
                        if (eventTitleObject != null)
                        {
                            eventTitleObject.SetActive(true);
                        }
                        if (lockContent != null)
                        {
                            lockContent.SetActive(false);
                        }
                        break;
                    // Previous also leaves completedContent, eventButton, eventInfo and
                    // eventCompletedText untouched.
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
                        break;
                }
            }
        }

        public void Play()
        {
            if (EventStarsUIController.OnStartEventPlay != null)
            {
                // Does nothing when no one has subscribed.
                EventStarsUIController.OnStartEventPlay(_eventData);
            }
        }

        private void SetActiveTimer(TimeSpan tineSpan)
        {
            double totalSeconds = tineSpan.TotalSeconds;
            // SetState decides the state again, so the value set here only triggers the rebuild;
            // the state shown is whatever SetState computes from flags and dates.
            if (currentState != EventState.Active)
            {
                currentState = EventState.Active;
                SetState();
            }
            if (activeTime != null)
            {
                // The timer receives the span in seconds, e.g. 3600 for one hour.
                activeTime.SetData(totalSeconds);
                activeTime.Refresh();
            }
        }

        private void SetPreviousTimer(TimeSpan timeSpan)
        {
            double totalSeconds = timeSpan.TotalSeconds;
            if (currentState != EventState.Previous)
            {
                currentState = EventState.Previous;
                SetState();
            }
            if (previousTime != null)
            {
                previousTime.SetData(totalSeconds);
                previousTime.Refresh();
            }
        }

        /// <summary>
        /// No event id filter, so every three-stars tick updates this card.
        /// </summary>
        private void PlayerActiveEventTimerChange(PlayerData playerData, TimeSpan timeSpan)
        {
            SetActiveTimer(timeSpan);
        }

        private void PlayerPreviousEventTimerChange(PlayerData playerData, TimeSpan timeSpan)
        {
            SetPreviousTimer(timeSpan);
        }
    }
}
