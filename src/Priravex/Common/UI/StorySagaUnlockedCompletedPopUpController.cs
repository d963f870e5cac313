/*
 * Story pop-up that runs the first saga tutorial: it opens the recipe book, points to a fixed
 * place and recipe in the country panel, opens the saga map, shows a press-play hint, then starts
 * a fixed tutorial level. Each step method reads the step at _currentStepIndex and advances it, so
 * the steps must run in order: OpenRecipeBook, OpenRecipesListStep, OpenSagaStep, ShowPressPlay.
 * Other panels follow along through the two static step events. PlaySagaLevel only sets _goToSaga
 * and closes; the level is loaded in changeVisibility once the pop-up is hidden.
 */
using TelleFen;
using Priravex.BSM;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using DataManagerImpl = Priravex.BSM.DataManagerImpl;

namespace Priravex.Common.UI
{
    public class StorySagaUnlockedCompletedPopUpController : StoryUIPopUpController
    {
        public GameObject recipeBookButton;
        public GameObject pressPlayHand;

        public GameObject backGround;
        public GameObject backGroundTransparent;
        public GameObject topCharacter;

        public GameObject buttonFullScreen;

        public GameObject bottonPopUpObject;
        public TMPro.TextMeshProUGUI bottonText;
        public GameObject bottonCharacter;
 
        /// <summary>
        /// Seconds ShowPressPlay waits before switching to the press-play layout; default 1.
        /// </summary>
        public float delayTolastStep = 1;

        /// <summary>
        /// Set by PlaySagaLevel and consumed in changeVisibility, so the next hide starts the
        /// tutorial level exactly once.
        /// </summary>
        protected bool _goToSaga = false;

        #region Action to exec internal steps
        /// <summary>
        /// Raised with the fixed place and recipe ids by OpenRecipesListStep; the raising code
        /// skips it when nothing is subscribed.
        /// </summary>
        public static event Action<string, string> OnOpenCountryPanelStep;
        /// <summary>
        /// Raised with the recipe id by OpenSagaStep.
        /// </summary>
        public static event Action<string> OnOpenSagaMapStep;
        #endregion

        private static readonly string OUT_TRIGER = "out";
        private static readonly string BOTTOM_IN_TRIGER = "bottom_in";
        private static readonly string BOTTOM_OUT_TRIGER = "bottom_out";
        private static readonly string IN_TRIGER = "in";
        /// <summary>
        /// Fixed ids for the tutorial flow: PLACE and RECIPE go to the step events, and the map and
        /// level ids select the blackboard map, the music and the level to load.
        /// </summary>
        private static readonly string PLACE = "PlaceRome";
        private static readonly string RECIPE = "Spaghetti";
        private static readonly string TUTORIAL_MAP_ID = "MapSpaghetti";
        private static readonly string TUTORIAL_LEVEL_ID = "LevelC001_R01_01";

        #region Lifecycle
        /// <summary>
        /// Each show resets the starting layout: recipe book button visible, full-screen button
        /// hidden.
        /// </summary>
        protected override void ShowActions()
        {
            PlayShowSoundFx(false);
            base.ShowActions();

            if (recipeBookButton != null)
            {
                recipeBookButton.SetActive(true);
            }

            if (buttonFullScreen != null)
            {
                buttonFullScreen.SetActive(false);
            }
       
        }

        public override void Close(bool clearQueue = false)
        {
            PlayCloseSoundFx();
            base.Close(clearQueue);
        }

        /// <summary>
        /// Intercepts hiding: when a saga start is pending, it clears the flag first so a repeated
        /// hide does not load twice, then loads the tutorial level's JSON and hands it to the meta
        /// game mode before the base hides the pop-up. Showing, or hiding with nothing pending,
        /// goes straight to the base.
        /// </summary>
        protected override void changeVisibility(bool visible)
        {
            if (!visible && _goToSaga)
            {
                _goToSaga = false;

                LevelJson lvlj = Singleton<LevelManagerImpl>.instance.GetLevelJson(TUTORIAL_LEVEL_ID, true);
      
                //Load meta game if starting from saga
                Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.GoToSagaGameplay(lvlj);

            }

            base.changeVisibility(visible);
        }
        #endregion

        #region Open recipe book and first step
        /// <summary>
        /// The bottom text starts animating right away, while the bottom panel that holds it
        /// appears only after the 0.2-second wait in the coroutine.
        /// </summary>
        public void OpenRecipeBook()
        {
            animator.SetTrigger(OUT_TRIGER);

            _currentStep = _data.steps[_currentStepIndex];

            if (bottonText != null)
            {
                StartCoroutine(ChangeTextCoroutine(_currentStep.text, bottonText));
            }

            StartCoroutine(HideCharacterAndOpenBookCoroutine());

            _currentStepIndex = _currentStepIndex + 1;
        }

        /// <summary>
        /// After 0.2 seconds it swaps the top layout for the bottom one: shows the bottom panel and
        /// character with the step's reaction, replaces the solid background with the transparent
        /// one, hides the top character, text panel and book button, then asks the meta game mode
        /// for its recipe book panel and plays bottom-in.
        /// </summary>
        protected IEnumerator HideCharacterAndOpenBookCoroutine()
        {
            yield return new WaitForSeconds(0.2f);

            if (bottonPopUpObject != null)
            {
                bottonPopUpObject.gameObject.SetActive(true);
            }

            if (bottonCharacter != null)
            {
                bottonCharacter.gameObject.SetActive(true);
                characterAnimator.SetTrigger(_currentStep.reactionTrigger);
            }

            if (backGround != null)
            {
                backGround.SetActive(false);
            }

            if (backGroundTransparent != null)
            {
                backGroundTransparent.SetActive(true);
            }

            if (topCharacter != null)
            {
                topCharacter.SetActive(false);
            }

            if (textPanel != null)
            {
                textPanel.SetActive(false);
            }

            if (recipeBookButton != null)
            {
                recipeBookButton.SetActive(false);
            }

            Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.ShowRecipeBookPanel();

            animator.SetTrigger(BOTTOM_IN_TRIGER);
        }
        #endregion

        #region country panel steps
        /// <summary>
        /// Only raises the country panel event and advances; the step is read, but no UI here
        /// changes.
        /// </summary>
        public void OpenRecipesListStep()
        {
            _currentStep = _data.steps[_currentStepIndex];

            if(OnOpenCountryPanelStep != null)
            {
                OnOpenCountryPanelStep(PLACE, RECIPE);
            }

            _currentStepIndex = _currentStepIndex + 1;
           
        }
        #endregion

        #region Saga Panel Steps

        /// <summary>
        /// Reverses the recipe-book layout: closes the book, plays bottom-out, restores the solid
        /// background, top character and text panel, shows the full-screen button, hides the bottom
        /// panel and character, raises the saga map event and plays in.
        /// </summary>
        public void OpenSagaStep()
        {
            SendCloseRecipeBook();

            animator.SetTrigger(BOTTOM_OUT_TRIGER);

            _currentStep = _data.steps[_currentStepIndex];

            if (buttonFullScreen != null)
            {
                buttonFullScreen.SetActive(true);
            }

            if (backGround != null)
            {
                backGround.SetActive(true);
            }

            if (backGroundTransparent != null)
            {
                backGroundTransparent.SetActive(false);
            }

            if (topCharacter != null)
            {
                topCharacter.SetActive(true);
            }

            if (bottonPopUpObject != null)
            {
                bottonPopUpObject.gameObject.SetActive(false);
            }

            if (textPanel != null)
            {
                textPanel.SetActive(true);
            }

            if (tutorialText != null)
            {
                StartCoroutine(ChangeTextCoroutine(_currentStep.text, tutorialText));
            }

            if (bottonCharacter != null)
            {
                bottonCharacter.gameObject.SetActive(false);
                characterAnimator.SetTrigger(_currentStep.reactionTrigger);
            }

            if (OnOpenSagaMapStep != null)
            {
                OnOpenSagaMapStep(RECIPE);
            }

            animator.SetTrigger(IN_TRIGER);

            _currentStepIndex = _currentStepIndex + 1;
        }

        /// <summary>
        /// Plays out at once, then after delayTolastStep seconds hides the full-screen button,
        /// background, top and bottom layouts and text panel, and shows the press-play hand.
        /// </summary>
        public void ShowPressPlay()
        {
            _currentStep = _data.steps[_currentStepIndex];

            animator.SetTrigger(OUT_TRIGER);

            StartCoroutine(ShowPressPlayStepCoroutine());

            _currentStepIndex = _currentStepIndex + 1;
        }

        private IEnumerator ShowPressPlayStepCoroutine()
        {
            yield return new WaitForSeconds(delayTolastStep);

            if (buttonFullScreen != null)
            {
                buttonFullScreen.SetActive(false);
            }

            if (backGround != null)
            {
                backGround.SetActive(false);
            }

            if (backGroundTransparent != null)
            {
                backGroundTransparent.SetActive(true);
            }

            if (topCharacter != null)
            {
                topCharacter.SetActive(false);
            }

            if (bottonPopUpObject != null)
            {
                bottonPopUpObject.gameObject.SetActive(false);
            }

            if (textPanel != null)
            {
                textPanel.SetActive(false);
            }

            if (tutorialText != null)
            {
                StartCoroutine(ChangeTextCoroutine(_currentStep.text, tutorialText));
            }

            if (bottonCharacter != null)
            {
                bottonCharacter.gameObject.SetActive(false);

            }

            if (pressPlayHand != null)
            {
                pressPlayHand.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// Resets the blackboard before writing the tutorial map and recipe, so no earlier
        /// selection carries over. The zone sound plays only when both the map place and its place
        /// data are found; if either is missing, the music is skipped. The scene change is flagged
        /// and _goToSaga is set before the story panel closes, so the level loads in
        /// changeVisibility when the pop-up hides.
        /// </summary>
        public void PlaySagaLevel()
        {
            Singleton<BlackboardImpl>.instance.Reset();
            Singleton<BlackboardImpl>.instance.transientData.saga.selectedMapId = TUTORIAL_MAP_ID;
            Singleton<BlackboardImpl>.instance.transientData.saga.selectedRecipeId = RECIPE;

            //Play music
            MapPlaceData mapPlaceData = Singleton<MapManagerImpl>.instance.GetMapLevelPlace(TUTORIAL_MAP_ID, TUTORIAL_LEVEL_ID);

            if (mapPlaceData != null)
            {
                PlaceData placeData = Singleton<DataManagerImpl>.instance.GetPlaceData(mapPlaceData.placeId);

                if (placeData != null)
                {
                    Singleton<SoundManagerImpl>.instance.PlaySound(placeData.zoneTrigger);
                }
            }

            //Set go to Saga, start game gameplay
            Singleton<MetaGameManagerImpl>.instance.CurrentMetaGameGameMode.SetChangingScene();

            _goToSaga = true;

            CloseStoryPanel(false, true);
        }
        #endregion
    }
}
