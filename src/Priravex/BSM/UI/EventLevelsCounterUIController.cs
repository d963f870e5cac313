/*
 * Drives an event's level counter. An Animator gets a trigger named after the daily-challenge
 * streak's level count, and each listed level state view is set from the player's completed streak
 * levels. The event id comes from SetData or, when empty, from the blackboard's current event, and
 * then stays cached. OnEnable can schedule a delayed "completed" trigger before filling the bar,
 * and InitControllers and Refresh refill it.
 */
using Priravex.Common.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Priravex.BSM.UI
{
    public class EventLevelsCounterUIController : UIController
    {
        public Animator animator;

        public bool useAnimations;

        public List<EventLevelStateUIController> states;

        /// <summary>
        /// Empty until SetData or the first lookup fills it; once set, later lookups reuse it
        /// instead of reading the blackboard again.
        /// </summary>
        private string _eventId;

        public float timeToPlayAnimation = 0.8f;

        protected override void OnEnable()
        {
            base.OnEnable();
            if (useAnimations)
            {
                if (string.IsNullOrEmpty(_eventId))
                {
                    _eventId = Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.id;
                }
                PlayerEventData currentPlayerEvent = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEvent(_eventId);
                // The delayed trigger starts only when the player has a record for this event;
                // fillBar runs either way.
                if (currentPlayerEvent != null)
                {
                    StartCoroutine(showCompletedCoroutine(currentPlayerEvent.currentStreakLevels));
                }
            }
            fillBar();
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            fillBar();
        }

        public void SetData(string eventId)
        {
            _eventId = eventId;
        }

        /// <summary>
        /// Makes no change unless the animator is assigned and enabled and the player event, the
        /// active event and the streak data all exist, so the state views are not updated while the
        /// animator is off.
        /// </summary>
        protected void fillBar()
        {
            if (animator != null && animator.enabled)
            {
                if (string.IsNullOrEmpty(_eventId))
                {
                    _eventId = Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.id;
                }
                PlayerEventData currentPlayerEvent = Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerEvent(_eventId);
                if (currentPlayerEvent != null)
                {
                    GameEventData activeEvent = Singleton<RemoteEventManagerImpl>.instance.GetActiveEvent(_eventId);
                    if (activeEvent != null)
                    {
                        int amount = 0;
                        DailyChallengeStreakData streakData = Singleton<DailyChallengeManagerImpl>.instance.GetStreakData(activeEvent.dailyChallengeId, amount, false);
                        if (streakData != null)
                        {
                            // A streak of 5 levels fires the trigger "5"; the state views are set
                            // only on this same path.
                            animator.SetTrigger(streakData.levelsAmount.ToString());
                            if (states != null && states.Count > 0)
                            {
                                foreach (EventLevelStateUIController state in states)
                                {
                                    if (state != null)
                                    {
                                        state.SetState(currentPlayerEvent.currentStreakLevels);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After timeToPlayAnimation seconds (0.8 by default), fires a trigger such as "completed3"
        /// when three streak levels are done.
        /// </summary>
        protected IEnumerator showCompletedCoroutine(int levelsCompleted)
        {
            yield return new WaitForSeconds(timeToPlayAnimation);
            animator.SetTrigger("completed" + levelsCompleted);
        }
    }
}
