/*
 * Pause popup. On show, it pauses the game through a command on the shared game state, issued at
 * the end of the frame, and shows the restart button outside two scenes. It also loads the player
 * settings into the sound and performance controllers. On close, it saves player data and
 * unpauses, unless QuitLevel or RestartLevel caused the close. Those two methods open a
 * confirmation popup instead and leave the game paused.
 */
using System.Collections;
using System.Collections.Generic;
using TelleFen;
using Priravex.BSM;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Priravex.Common.UI
{
    public class PauseUIPopUpController : UIPopUpController
    {
        protected PlayerSettingsData playerSettingData;

        public SoundSettingsUIController soundSettingsUIController;
        public PerformanceSettingsUIController performanceSettingsUIController;
        public GameObject restartButton;

        /// <summary>
        /// Set by QuitLevel and RestartLevel before they call Close, read by CloseActions to skip
        /// the unpause, then cleared there.
        /// </summary>
        protected bool showingPopUp = false;

        protected override void ShowActions()
        {
            base.ShowActions();
            PlayShowSoundFx(true);
            pauseGame(true);
            if (restartButton != null)
            {
                // The restart button is hidden in the OpenWorld2 and RoulleteContainer scenes and
                // shown in every other scene.
                restartButton.SetActive(SceneManager.GetActiveScene().buildIndex != (int) SceneId.OpenWorld2 &&
                                        SceneManager.GetActiveScene().buildIndex != (int) SceneId.RoulleteContainer);
            }
        }

        protected override void LoadControllers()
        {
            base.LoadControllers();
            // Loaded here so that InitControllers can pass the settings on. If they are null,
            // neither settings controller is initialised.
            playerSettingData = Singleton<Priravex.BSM.PlayerManagerImpl>.instance.GetCurrentPlayerSettings();
        }

        protected override void InitControllers()
        {
            base.InitControllers();
            if (playerSettingData != null)
            {
                if (soundSettingsUIController != null)
                {
                    soundSettingsUIController.SetData(playerSettingData);
                    soundSettingsUIController.Init(true);
                }

                if (performanceSettingsUIController != null)
                {
                    performanceSettingsUIController.SetData(playerSettingData);
                    performanceSettingsUIController.Init(true);
                }
            }
        }

        public override void Refresh()
        {
            base.Refresh();
            if (soundSettingsUIController != null)
            {
                soundSettingsUIController.Refresh();
            }
        }

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        protected override void CloseActions()
        {
            // Player data is saved on every close, including the closes made before a confirmation
            // popup.
            Singleton<Priravex.BSM.PlayerManagerImpl>.instance.SaveCurrentPlayerData();
            if (!showingPopUp)
            {
                pauseGame(false);
            }
            showingPopUp = false;
            base.CloseActions();
        }

        protected override void setData(object data)
        {
        }

        public void QuitLevel()
        {
            showingPopUp = true;
            // The roulette scene uses the QuitEvent message and the event confirmation popup;
            // every other scene uses the QuitLevel message. Both pass false, true, while
            // RestartLevel passes true, false.
            if (SceneManager.GetActiveScene().buildIndex == (int) SceneId.RoulleteContainer)
            {
                Close(false);
                var messageData = Singleton<Priravex.BSM.MessageManagerImpl>.instance.GetMessageData("QuitEvent");
                var popUpData =
                    new ConfirmGameplayUIPopUpController.GameplayMessagePopUpData(messageData, false,
                        true);
                Singleton<PopUpManagerImpl>.instance.ShowPopUp(
                    (int) PopUpType.GameplayConfirmationEvent,
                    popUpData);
            }
            else
            {
                Close(false);
                var messageData = Singleton<Priravex.BSM.MessageManagerImpl>.instance.GetMessageData("QuitLevel");
                var popUpData =
                    new ConfirmGameplayUIPopUpController.GameplayMessagePopUpData(messageData, false,
                        true);
                Singleton<PopUpManagerImpl>.instance.ShowPopUp((int) PopUpType.GameplayConfirmation,
                    popUpData);
            }
        }

        public void RestartLevel()
        {
            showingPopUp = true;
            Close(false);
            var messageData = Singleton<Priravex.BSM.MessageManagerImpl>.instance.GetMessageData("RestartLevel");
            var popUpData =
                new ConfirmGameplayUIPopUpController.GameplayMessagePopUpData(messageData, true,
                    false);
            Singleton<PopUpManagerImpl>.instance.ShowPopUp((int) PopUpType.GameplayConfirmation, popUpData);
        }

        /// <summary>
        /// Pausing waits for the end of the frame through pauseCoroutine, while unpausing sends its
        /// command immediately.
        /// </summary>
        protected void pauseGame(bool pause)
        {
            if (pause)
            {
                StartCoroutine(pauseCoroutine(pause));   
            }
            else 
            {
                Contexts.sharedInstance.gameState.CreateGameModePauseCommand(pause);
            }
        }
        
        protected IEnumerator pauseCoroutine(bool pause)
        {
            
            yield return new WaitForEndOfFrame();
            
            Contexts.sharedInstance.gameState.CreateGameModePauseCommand(pause);
        }


    }
}
