/*
 * Story pop-up step that, through OpenLevelPopUp, plays the bottom-in animation, takes the current
 * step, hides the background, closes the story panel and starts the base level-opening coroutine
 * for the player's current level. Show and close add the pop-up sounds around the base lifecycle.
 */
using Priravex.BSM;
using UnityEngine;

namespace Priravex.Common.UI
{
    public class StoryBoosterPopUpController : StoryUIPopUpController
    {
        public GameObject backGround;

        #region Lifecycle
        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
        }
        #endregion


        #region Open 2 character steps
        public void OpenLevelPopUp()
        {
            animator.SetTrigger("bottom_in");

            _currentStep = _data.steps[_currentStepIndex];

            if (backGround != null)
            {
                backGround.SetActive(false);
            }

            CloseStoryPanel(true, false);

            StartCoroutine(OpenLevelCoroutine(Singleton<PlayerManagerImpl>.instance.GetCurrentPlayerCurrentLevelId()));
        }
        #endregion

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

    }
}
