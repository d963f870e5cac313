/*
 * Shows a button for the first active remote event. The button is hidden when there is no such
 * event, when remote events are disabled, or when the player has already completed that event.
 * InitControllers stores the event in _evenData, ActivateButton then decides visibility, and
 * FillButtonInfo sets the thumbnail, the icon and whether the event has started. After binding,
 * PlayerEventsChecker timer events for that event id drive the label and countdown. GoToEvent uses
 * the started flag to open either the challenge panel or the event pop-up.
 */
using System;
using TMPro;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

namespace Priravex.Common.UI
{ 
    public class EventUIButtonController : UIController
    {
        /// <summary>
        /// Animator trigger fired by FillButtonInfo when the event's start date is still ahead of
        /// the current UTC time.
        /// </summary>
        public const string PREV_TO_ACTIVE_TRIGGER = "available";

        /// <summary>
        /// Localization keys for the label: previousLocalizedKey is shown while the previous-event
        /// timer ticks, activeLocalizedKey while the active one does.
        /// </summary>
        [EnumType(typeof(LocalizationKeyData), false)]
        public string previousLocalizedKey;
        [EnumType(typeof(LocalizationKeyData), false)]
        public string activeLocalizedKey;

        public TextMeshProUGUI text;
        public TimerUIController timeText;
        public ThumbnailUIController recipeImage; 
        public Animator animator;
        public Image icon;

        /// <summary>
        /// True once the current UTC time is past the event's start date; set in FillButtonInfo and
        /// read by GoToEvent to choose which panel to open.
        /// </summary>
        protected bool isActive ;
        /// <summary>
        /// The event this button represents, or null when no active event exists; every handler
        /// checks it before use.
        /// </summary>
        protected GameEventData _evenData;

        protected override void BindEvents()
        {
            base.BindEvents();
            // Both handlers are removed again in UnBindEvents, so the static events stop calling
            // this controller once it is unbound.
            PlayerEventsChecker.OnPlayerActiveEventTimerChange += PlayerActiveEventTimerChange;
            PlayerEventsChecker.OnPlayerPreviousEventTimerChange += PlayerPreviousEventTimerChange;
        }

        protected override void UnBindEvents()
        {
            base.UnBindEvents();
            PlayerEventsChecker.OnPlayerActiveEventTimerChange -= PlayerActiveEventTimerChange;
            PlayerEventsChecker.OnPlayerPreviousEventTimerChange -= PlayerPreviousEventTimerChange;
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            // The event is fetched before the visibility and fill steps because both of them read
            // _evenData.
            _evenData = GetActiveGameEvent();
            timeText.Init(true);
            ActivateButton();
            FillButtonInfo();
        }

        private void ActivateButton()
        {
            if (_evenData != null)
            {
                // Visibility starts from the global events switch and is then forced off if the
                // player's record for this event is completed, so completion wins over the switch.
                gameObject.SetActive(RemoteEventManager.instance.IsEventsEnable());
                var currentPlayerGameEvent = PlayerManager.instance.GetCurrentPlayerEvent(_evenData.id);
                if (currentPlayerGameEvent != null && currentPlayerGameEvent.completed)
                {
                    gameObject.SetActive(false);
                }
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
        

        public void FillButtonInfo()
        {
            if (_evenData != null)
            {
                // The thumbnail and the icon are only set when the event has a recipe id;
                // otherwise only the start check below runs.
                if (!string.IsNullOrEmpty(_evenData.recipeId))
                {
                    var recipeData = RecipeManager.instance.GetRecipeData(_evenData.recipeId);
                    if (recipeData != null && recipeImage != null)
                    {
                        recipeImage.SetData(recipeData.thumbnailConfigData.rescueThumbnail);
                        recipeImage.Init(true);
                    }
                    if (icon != null)
                    {
                        // This local shadows the icon field, so the field is reached through
                        // this.icon; a null event icon leaves the current sprite untouched.
                        Sprite icon = null;
                        icon = _evenData.eventIcon;
                        if (icon != null)
                        {
                            this.icon.overrideSprite = icon;
                        }
                    }
                }

                var actual = DateTime.UtcNow;
                var start = Convert.ToDateTime(_evenData.startDate);
                // Only a time strictly later than start counts as started; at the exact start
                // instant isActive stays false.
                isActive = actual > start;

                if (!isActive)
                {
                    animator.SetTrigger(PREV_TO_ACTIVE_TRIGGER);
                }
            }
        }

        private void SetActiveTimer(TimeSpan tineSpan)
        {
            // Both timer setters pass the remaining span to the timer as total seconds, e.g. 1 h
            // 30 min becomes 5400.
            var segundos = tineSpan.TotalSeconds;
            if (text != null)
            {
                text.text = LocalizationManager.instance.GetTextValueByKey(activeLocalizedKey);
            }

            if (timeText != null)
            {
                timeText.SetData(segundos);
                timeText.Refresh();
            }
        }

        private void SetPreviousTimer(TimeSpan timeSpan)
        {
            var segundos = timeSpan.TotalSeconds;
            if (text != null)
            {
                text.text = LocalizationManager.instance.GetTextValueByKey(previousLocalizedKey);
            }

            if (timeText != null)
            {
                timeText.SetData(segundos);
                timeText.Refresh();
            }
        }

        /// <summary>
        /// Only the first entry of the active events list is used; a null or empty list yields
        /// null, which hides the button.
        /// </summary>
        protected GameEventData GetActiveGameEvent()
        {
            GameEventData gameEventData = null;
            var listActiveEvents = RemoteEventManager.instance.GetActiveEvents();
            if (listActiveEvents != null && listActiveEvents.Count > 0)
            {
                gameEventData = listActiveEvents[0];
            }
            return gameEventData;
        }

        /// <summary>
        /// Before the event starts the challenge panel opens; once started, the event pop-up opens
        /// with the stored event data.
        /// </summary>
        public void GoToEvent()
        {
            if (!isActive)
            {
                MetaGameManager.instance.CurrentMetaGameGameMode.ShowChallengePanel();
            }
            else
            {
                MetaGameManager.instance.CurrentMetaGameGameMode.ShowEventPopUp(_evenData);
            } 
        }

        private void PlayerActiveEventTimerChange(PlayerData playerData, string eventId, TimeSpan timeSpan)
        {
            // Timer events are raised for any event id, so only those matching this button's event
            // update it; a null or empty id is ignored.
            if (!string.IsNullOrEmpty(eventId) && _evenData != null && eventId.Equals(_evenData.id))
            {
                SetActiveTimer(timeSpan);
            }
        }

        private void PlayerPreviousEventTimerChange(PlayerData playerData, string eventId, TimeSpan timeSpan)
        {
            if (!string.IsNullOrEmpty(eventId) && _evenData != null && eventId.Equals(_evenData.id))
            {
                SetPreviousTimer(timeSpan);
            }
        }
    }
}
