/*
 * Offers a paid restart after losing an event level. InitControllers fetches the restart product
 * from ContinueManagerImpl and hands it to the continue display, the buy button and the event
 * level counter. A completed purchase of that product marks the level for restart and closes the
 * pop-up. When the pop-up is then hidden, the gameplay controller is cleaned and the level
 * restarted; CloseAndExit leaves for the main menu instead.
 */
using System;
using UnityEngine;
using Priravex.BSM;
using TelleFen;
using Priravex.Common.UI;
using Entitas;

namespace Priravex.BSM.UI
{
    public class EventContinueLoseUIPopUpController : UIPopUpController
    {
        public ContinueLoseUIController 	continueUIController;
        public BuyButtonUIController	    buyButtonUIController;
        public EventLevelsCounterUIController levelsCounter;

        /// <summary>
        /// Set in InitControllers and compared against each completed purchase id.
        /// </summary>
        protected ProductContinueData	    continueProductData;
        /// <summary>
        /// Raised when the restart product is bought and consumed on the next hide.
        /// </summary>
        private bool restartingLevel;

        protected override void BindEvents ()
        {
            base.BindEvents ();

            StoreManagerImpl.OnPurchaseCompleted += StoreManagerImpl_OnPurchaseCompleted;
        }

        protected override void UnBindEvents ()
        {
            base.UnBindEvents ();

            StoreManagerImpl.OnPurchaseCompleted -= StoreManagerImpl_OnPurchaseCompleted;
        }

        protected override void ShowActions ()
        {
            // The sound plays before the base show steps here, unlike in the level info pop-ups.
            PlayShowSoundFx (true);

            base.ShowActions ();

            Contexts.sharedInstance.gameState.ChangeInputState (false);
        }

        protected override void CloseActions ()
        {
            if (continueUIController != null)
            {
                continueUIController.ResetContent ();
            }

            base.CloseActions ();
        }

        /// <summary>
        /// The restart runs before the base visibility change, and the flag is cleared first so a
        /// further hide does not restart again.
        /// </summary>
        protected override void changeVisibility (bool visible)
        {
            if (restartingLevel && !visible) 
            {
                restartingLevel = false;

                Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.gameController.Clean();
                Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.Restart ();
            }

            base.changeVisibility (visible);
        }


        protected ProductContinueData GetContinueProduct()
        {
            return Singleton<ContinueManagerImpl>.instance.GetProductRestartEventData();
        }

        /// <summary>
        /// Purchases of other products are ignored.
        /// </summary>
        private void StoreManagerImpl_OnPurchaseCompleted (string obj)
        {
            if (obj.Equals (continueProductData.id)) {
                restartingLevel = true;
                Close (false);
            }
        }

        protected override void InitControllers ()
        {
            base.InitControllers ();

            continueProductData = GetContinueProduct ();

            // With no restart product, none of the widgets are set up.
            if (continueProductData != null) {
                if (continueUIController != null) {
                    continueUIController.SetData (continueProductData);
                    continueUIController.Init (true);
                }

                if (buyButtonUIController != null) {
                    buyButtonUIController.SetData (continueProductData);
                    buyButtonUIController.Init (true);
                }

                if (levelsCounter != null) {
                    levelsCounter.SetData (Singleton<BlackboardImpl>.instance.transientData.events.currentEvent.id);
                    levelsCounter.Init (true);
                }
            }
        }

        /// <summary>
        /// Any data passed in is ignored; the pop-up reads everything it needs from the managers.
        /// </summary>
        protected override void setData (object data)
        {
        }

        public override void Close (bool clearQueue = false)
        {
            PlayCloseSoundFx ();
            base.Close (clearQueue);
        }

        /// <summary>
        /// Closes first, then tells the gameplay mode a scene change is under way before going to
        /// the main menu.
        /// </summary>
        public void CloseAndExit ()
        {
            Close (false);

            Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.SetChangingScene ();
            Singleton<GameManagerImpl>.instance.CurrentGameplayGameMode.GoToMainMenu ();
        }
    }
}
