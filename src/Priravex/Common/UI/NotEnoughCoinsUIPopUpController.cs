/*
 * Popup that blocks game input through the shared game state while it shows. Every close raises
 * the static OnNoMoreCoinsClosed event before the base close. BuyCoins either closes it and opens
 * the store panel when the active scene has build index 2, or opens the Store popup on top of it
 * in any other scene.
 */
using System;
using TelleFen;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Priravex.BSM;
using UnityEngine.SceneManagement;

namespace Priravex.Common.UI
{
    public class NotEnoughCoinsUIPopUpController : UIPopUpController
    {
        /// <summary>
        /// Raised on every Close, including the close made by BuyCoins in scene 2.
        /// </summary>
        public static event Action OnNoMoreCoinsClosed;

        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
            Contexts.sharedInstance.gameState.ChangeInputState(false);
        }

        protected override void setData(object data)
        {
            
        }

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            if (OnNoMoreCoinsClosed != null)
            {
                OnNoMoreCoinsClosed();
            }
            base.Close(clearQueue);
        }

        public void BuyCoins()
        {
            if (SceneManager.GetActiveScene().buildIndex == 2)
            {
                Close(false);
                Singleton<Priravex.BSM.MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowStorePanel();
            }
            else
            {
                // In this branch the popup stays open beneath the store.
                Singleton<PopUpManagerImpl>.instance.ShowPopUp(((int) PopUpType.Store), null, true);
            }
        }
    }
}
