/*
 * Base for full screens: Show and Hide just toggle the GameObject, the sound helpers forward to
 * SoundManagerImpl.instance, and button taps are reported to analytics only when
 * AnalyticsManagerImpl.instance exists.
 */
using UnityEngine;
using Priravex.BSM;

namespace Priravex.Common.UI
{
    public class UIScreenController : UIController
    {
        [Header("Screen Parameters")]
        public bool listenBackButtonActions;

        public virtual void Show()
        {
            gameObject.SetActive(true);
        }

        public virtual void Hide()
        {
            gameObject.SetActive(false);
        }

        public void PlaySoundFx(string eventName)
        {
            // Requires SoundManagerImpl.instance to exist; unlike the analytics calls, there is no
            // null check here.
            SoundManagerImpl.instance.PlaySound(eventName);
        }

        public virtual void TrackUIIteraction(string action)
        {
            
        }

        public void TrackUIButtonIteraction(string action)
        {
            
            if (AnalyticsManagerImpl.instance != null)
            {
                string screen = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
                // The target is the name of this screen's GameObject, not of the pressed button.
                string target = gameObject.name;
                string targetType = "Button";

                AnalyticsManagerImpl.instance.TrackUIInteraction(action, screen, target, targetType);
            }
        }

        public void PlayShowSoundFx(bool playBuildSound = false)
        {
            if (playBuildSound)
                SoundManagerImpl.instance.PlayUIBuildAppearSound();
            
            else
                SoundManagerImpl.instance.PlayUIAppearSound();
        }

        public void PlayCloseSoundFx()
        {
            SoundManagerImpl.instance.PlayUIDisappearSound();
        }

        public void PlayButtonBackSound()
        {
            SoundManagerImpl.instance.PlayCloseSound();
        }

        public void PlayButtonForwardSound()
        {
            SoundManagerImpl.instance.PlayClickSound();
        }

        /// <summary>
        /// Empty hook; UIPopUpController overrides it to close on Escape.
        /// </summary>
        protected virtual void BackButtonActions()
        {
        }
    }
}
