/*
 * Story pop-up that moves the tutorial from the top character into the recipe book and back.
 * OpenRecipeBook captures the current step, starts a coroutine that animates out, swaps the top
 * layout for a bottom character and text, and opens the recipe book pop-up, then advances the step
 * index. ExitBookStep asks the book to close, plays the next step's reaction on the character
 * animator, hides the bottom panel, advances again and closes the story panel. The two must run in
 * that order, since each reads the step at the current index.
 */
using Priravex.BSM;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Priravex.Common.UI
{
    public class StoryFirstReceiptCompletedPopUpController : StoryUIPopUpController
    {
        public GameObject recipeBookButton;
        public GameObject playButton;
        public GameObject backGround;
        public GameObject levelButton;

        public GameObject bottonPopUpObject;
        public TMPro.TextMeshProUGUI bottonText;
        public GameObject bottonCharacter;
        public GameObject topCharacter;

        #region Lifecycle
        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();
        }
        #endregion

        #region Open Receipt
        public void OpenRecipeBook()
        {
            // The coroutine reads the _currentStep field after its delay, so it still shows this
            // step even though the index advances right below.
            _currentStep = _data.steps[_currentStepIndex];

            StartCoroutine(HideCharacterAndOpenBookCoroutine());

            _currentStepIndex = _currentStepIndex + 1;
        }

        protected IEnumerator HideCharacterAndOpenBookCoroutine()
        {
            animator.SetTrigger("out");

            // UI input stays disabled for the whole sequence, 0.7 + 0.3 + 5 = 6 seconds, and is
            // re-enabled only when the coroutine reaches its end.
            EventSystem ev = EventSystem.current;
            ev.enabled = false;

            yield return new WaitForSeconds(0.7f);

            if (backGround != null)
            {
                backGround.SetActive(false);
            }

            if (topCharacter != null)
            {
                topCharacter.SetActive(false);
            }

            if (bottonCharacter != null)
            {
                bottonCharacter.gameObject.SetActive(true);
            }

            if (textPanel != null)
            {
                textPanel.SetActive(false);
            }

            if (recipeBookButton != null)
            {
                recipeBookButton.SetActive(false);
            }

            if (bottonPopUpObject != null)
            {
                bottonPopUpObject.SetActive(true);
            }

            if (bottonText != null)
            {
                StartCoroutine(ChangeTextCoroutine(_currentStep.text, bottonText));
            }

            Singleton<PopUpManagerImpl>.instance.ShowPopUp(UIPopUpType.RECIPE_BOOK_POPUP, new RecipeBookUIPopUpController.RecipeBookOpenData(false, null), false, false, false);

            yield return new WaitForSeconds(0.3f);

            animator.SetTrigger("bottom_in");

            yield return new WaitForSeconds(5f);

            ev.enabled = true;
        }

        public void ExitBookStep()
        {
            SendCloseRecipeBook();

            // Reads the step at the index already advanced by OpenRecipeBook, so this must run
            // after it.
            _currentStep = _data.steps[_currentStepIndex];

            if (bottonCharacter != null)
            {
                bottonCharacter.gameObject.SetActive(false);
                characterAnimator.SetTrigger(_currentStep.reactionTrigger);
            }

            if (bottonPopUpObject != null)
            {
                bottonPopUpObject.SetActive(false);
            }

            _currentStepIndex = _currentStepIndex + 1;

            CloseStoryPanel(true, false);
        }
        #endregion

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

    }
}
