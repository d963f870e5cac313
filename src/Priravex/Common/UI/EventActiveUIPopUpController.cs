/*
 * Announces an active event with its localized title, description, countdown timer and banner.
 * setData stores the GameEventData and InitControllers fills the widgets from it. While bound, the
 * pop-up listens for changes to the player's active event timer and updates the countdown only for
 * its own event. On close it finishes the current game-state phase and asks the meta game mode to
 * show the event pop-up for the same event.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Newtonsoft.Json;
using Priravex.BSM;
using Priravex.BSM.UI;
using Priravex.Common.UI;
using Entitas;
using TelleFen;

namespace Priravex.Common.UI
{
    public class EventActiveUIPopUpController : UIPopUpController
    {
        public TextMeshProUGUI      tittleText;
        public TextMeshProUGUI      descriptionText;
        public TimerUIController    enventTimer;
        public UnityEngine.UI.Image banner;

        protected GameEventData _data;

        protected override void BindEvents ()
        {
            base.BindEvents ();

            PlayerEventsChecker.OnPlayerActiveEventTimerChange += PlayerActiveEventTimerChange;
        }

        protected override void UnBindEvents ()
        {
            base.UnBindEvents ();

            PlayerEventsChecker.OnPlayerActiveEventTimerChange -= PlayerActiveEventTimerChange;
        }

        protected override void setData (object data)
        {
            _data = (GameEventData)data;
        }

        protected override void InitControllers ()
        {
            base.InitControllers ();

            if (_data != null)
            {
                //Text
                if (descriptionText != null && !string.IsNullOrEmpty (_data.textData.description))
                {
                    descriptionText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey (_data.textData.description);
                }

                //Timer
                if (enventTimer != null)
                {
                    enventTimer.Init (true);
                }

                //Tittle
                if (tittleText != null)
                {
                    tittleText.text = Singleton<LocalizationManagerImpl>.instance.GetTextValueByKey (_data.textData.gameName);
                }

                //Image
                if (banner != null)
                {
                    UnityEngine.Sprite banerResource = _data.activeBanner;

                    // A missing sprite leaves the banner's current image in place.
                    if (banerResource != null)
                    {
                        banner.sprite = banerResource;
                    }
                }
            }
        }

        protected override void CloseActions ()
        {
            base.CloseActions();

            // Runs after the base close steps: the phase whose entity is current is finished, then
            // the event pop-up is requested with the same _data.
            Contexts.sharedInstance.gameState.CreatePhaseFinishCommand (Contexts.sharedInstance.gameState.currentPhase.entity);
            Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowEventPopUp(_data);
        }

        private void SetActiveTimer(TimeSpan timeSpan)
        {
            // The timer receives total seconds, fractions included; 1 hour 30 minutes gives 5400.
            double timerAmount = timeSpan.TotalSeconds;
            if (enventTimer != null)
            {
                enventTimer.SetData(timerAmount);
                enventTimer.Refresh();
            }
        }

        private void PlayerActiveEventTimerChange (PlayerData playerData, string eventId, TimeSpan timeSpan)
        {
            // Changes for other event ids, or arriving before any data is set, are ignored.
            if (!string.IsNullOrEmpty (eventId) && _data != null && eventId.Equals (_data.id))
            {
                SetActiveTimer (timeSpan);
            }
        }
    }
}
