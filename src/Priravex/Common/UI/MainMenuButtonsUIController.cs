/*
 * Drives the bottom menu tab bar. Each Open method hides every panel through HidePanels, shows one
 * panel, and raises the static OnButtonActive event with that tab's section id. Tapping a tab
 * whose button is already active falls back to OpenHome; for the home tab itself, the tap does
 * nothing. InitControllers sets up the buttons, puts exclamation badges on the recipe, store and
 * challenge tabs based on their managers' state, and announces home as the starting section. The
 * direct event entry points always switch to the challenges panel before passing a request to it.
 */
namespace Priravex.Common.UI
{
    using TelleFen;
    using Priravex.BSM;
    using Priravex.BSM.UI;
    using System;
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    public class MainMenuButtonsUIController : UIScreenController
    {
        /************************/
        /* PROTECTED PROPERTIES */
        /************************/
        // IN TRIGGER
        protected const string IN_TRIGGER = "home";

        /// <summary>
        /// Receives the "home" trigger each time Init runs, before base initialisation.
        /// </summary>
        public Animator animator;

        public StoreUIController storeController;
        public HomeUIController homeController;
        public UIFBLeaderboardScreenController socialController;
        public ChallengesScreenUIController challenges;
        public SagaUIScreenController sagaController;
        public GameObject dailyChallengeLocked;

        public SliderButtonUIController storeButton;
        public SliderButtonUIController challengeButton;
        public SliderButtonUIController homeButton;
        public SliderButtonUIController socialButton;
        public SliderButtonUIController recipeButton;

        /// <summary>
        /// Static, so listeners hear section changes from any instance; it is invoked only when at
        /// least one handler is subscribed.
        /// </summary>
        public static event Action<SectionName> OnButtonActive;

        /******************/
        /* PUBLIC METHODS */
        /******************/

        public override void Init(bool forceInit = false)
        {
            // Activated first so the animator trigger and the base Init act on an active object.
            gameObject.SetActive(true);
            if (animator != null)
            {
                animator.SetTrigger(IN_TRIGGER);
            }
            base.Init(forceInit);
        }


        protected override void InitControllers()
        {
            // Init base
            base.InitControllers();
            // Every tab button and the saga panel are initialised before any badges are set on
            // them.
            storeButton.Init(false);
            challengeButton.Init(false);
            homeButton.Init(false);
            socialButton.Init(false);
            recipeButton.Init(false);
            sagaController.Init(false);

            // Badge rules: the recipe tab shows a badge when a next saga id is non-empty, and the
            // store tab when a special offer is active for the Store placement. The challenge tab
            // shows one only when a daily challenge is available and a free play remains.
            recipeButton.ActivateExclamation(!String.IsNullOrEmpty(RecipeManagerImpl.instance.GetNextRecipeSagaToComplete()));
            storeButton.ActivateExclamation(SpecialOfferManagerImpl.instance.IsActiveSpecialOfferForPlacement(Placement.Store));
            challengeButton.ActivateExclamation(DailyChallengeManagerImpl.instance.isDailyChallengeAvailable() && DailyChallengeManagerImpl.instance.HasFreePlay());

            if (OnButtonActive != null) OnButtonActive(homeButton.sectionId);

        }

        public void OpenStore()
        {
            // The active flag comes from the button itself; opening the store also clears its
            // badge.
            if (!storeButton.active)
            {
                HidePanels();
                storeButton.ActivateExclamation(false);

                storeController.Show();
                if (OnButtonActive != null) OnButtonActive(storeButton.sectionId);
            }
            else
            {
                OpenHome();
            }

        }

        public void OpenChallenge()
        {
            if (!challengeButton.active)
            {
                HidePanels();
                challenges.Show();
                if (OnButtonActive != null) OnButtonActive(challengeButton.sectionId);
            }
            else
            {
                OpenHome();
            }

        }

        /// <summary>
        /// Unlike OpenChallenge, these skip the active check, so the challenges panel is shown even
        /// when it is already current before the request is passed on.
        /// </summary>
        public void OpenEventDirect(GameEventData gameEvent)
        {
            HidePanels();
            challenges.Show();
            if (OnButtonActive != null) OnButtonActive(challengeButton.sectionId);
            // Called after Show so the panel is already visible when it opens the event.
            challenges.OpenDirectEvent(gameEvent);
        }
        public void OpenStartEventDirect()
        {
            HidePanels();
            challenges.Show();
            if (OnButtonActive != null) OnButtonActive(challengeButton.sectionId);
            challenges.OpenDirectStartEvent();
        }

        public void ActiveChallengePanel()
        {
            HidePanels();
            challenges.Show();
            if (OnButtonActive != null) OnButtonActive(challengeButton.sectionId);
        }

        /// <summary>
        /// There is no toggle here: if home is already active the call does nothing, which ends the
        /// back-to-home fallback used by the other tabs.
        /// </summary>
        public void OpenHome()
        {
            if (!homeButton.active)
            {
                HidePanels();
                homeController.Show();
                if (OnButtonActive != null) OnButtonActive(homeButton.sectionId);
            }

        }

        public void OpenSocial()
        {
            if (!socialButton.active)
            {
                HidePanels();
                socialController.Show();
                if (OnButtonActive != null) OnButtonActive(socialButton.sectionId);
            }
            else
            {
                OpenHome();
            }

        }

        public void OpenRecipeBook()
        {
            if (!recipeButton.active)
            {
                HidePanels();
                sagaController.Show();
                // The blackboard's unlocked recipe id is cleared as the book opens.
                BlackboardImpl.instance.transientData.meta.recipeUnlockedId = string.Empty;
                if (OnButtonActive != null) OnButtonActive(recipeButton.sectionId);
            }
            else
            {
                OpenHome();
            }

        }

        /// <summary>
        /// Opens the recipe book without the toggle and without clearing the unlocked recipe id.
        /// </summary>
        public void BackRecipeBook()
        {
            HidePanels();
            sagaController.Show();
            if (OnButtonActive != null) OnButtonActive(recipeButton.sectionId);
        }


        /*******************/
        /* PROTECTED METHODS */
        /*******************/

        protected void HidePanels()
        {
            socialController.Hide();
            homeController.Hide();
            storeController.Hide();
            challenges.Hide();
            sagaController.Hide();
        }




    }
}
