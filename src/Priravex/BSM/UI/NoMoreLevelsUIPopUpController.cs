/*
 * When shown, this popup checks whether the recipe manager returns a next saga id and shows either
 * the saga image and text or the challenge image and text. Pressing Continue sets a flag and
 * closes the popup. Once the popup is hidden with that flag set, it asks the manager again and
 * opens the saga map for that saga or the daily challenge. Both checks use the same manager call,
 * so the hint that was shown matches where Continue leads as long as the answer does not change
 * while the popup is open.
 */
using Priravex.Common.UI;
using UnityEngine;

namespace Priravex.BSM.UI
{
    public class NoMoreLevelsUIPopUpController : Common.UI.UIPopUpController
    {
        public GameObject pendingSagaImage;
        public GameObject pendingSagaText;
        public GameObject pendingChallengeImage;
        public GameObject pendingChallengeText;

        /// <summary>
        /// Set only by ContinueButton, so that hiding the popup through any other close does not
        /// navigate anywhere.
        /// </summary>
        protected bool cont;

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        public override void Show()
        {
            base.Show();

            var sagaId = Singleton<RecipeManagerImpl>.instance.GetNextRecipeSagaToComplete();
            // A null or empty id means no saga is waiting, so the challenge pair is shown instead.
            if (!string.IsNullOrEmpty(sagaId)) {
                pendingSagaImage.SetActive(true);
                pendingSagaText.SetActive(true);
                pendingChallengeImage.SetActive(false);
                pendingChallengeText.SetActive(false);
            }
            else
            {
                pendingSagaImage.SetActive(false);
                pendingSagaText.SetActive(false);
                pendingChallengeImage.SetActive(true);
                pendingChallengeText.SetActive(true);
            }
        }


        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
        }

        protected override void setData(object data)
        {
        }

        protected override void changeVisibility(bool visible)
        {
            base.changeVisibility(visible);
            if (!visible && cont)
            {
                // The flag is cleared before navigating, so a later hide does not open the panel a
                // second time.
                cont = false;

                var sagaId = Singleton<RecipeManagerImpl>.instance.GetNextRecipeSagaToComplete();
                if (!string.IsNullOrEmpty(sagaId))
                {
                    var sagaData = Singleton<RecipeManagerImpl>.instance.GetRecipeData(sagaId);
                    Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowSagaMapPanel(sagaData);
                }
                else
                {
                    Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowDailyChallenge();
                }
            }
        }


        public void ContinueButton()
        {
            cont = true;
            Close();
        }
    }
}
